/*
 * Tests that run the level scene. Race reaches it with the menu options named in its arguments
 * (tiltTouch, mode1, mode2, kmhMph and sound are menu buttons in Scenes), then the tests let time
 * pass with "wait" and work the controls with "press" and "release". They check the gears and
 * brakes, steering and the road edges, the platforms laid ahead, the two traffic modes, near
 * misses, warnings, cubes, crashes, the saved high score, the camera and the menu options. Heading
 * and Playing read the state of the scene's objects directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	static MyOtherCarController[] Traffic() => Object.FindObjectsOfType<MyOtherCarController>();
	/// <summary>
	/// Rounds the y angle to whole degrees; % 360 turns a rounded 360 into 0. The player faces 180,
	/// so a heading of 180 goes with the player and 0 comes towards it.
	/// </summary>
	static float Heading(MyOtherCarController t) => System.MathF.Round(t.transform.eulerAngles.y) % 360f;
	static bool Playing(string sound) => Find(sound).GetComponent<AudioSource>().isPlaying;

	[Fact]
	public void CarGathersSpeedThroughTheGearsAndBrakes()
	{
		MyCarController car = Race();
		Do("wait 0.5");
		Assert.Equal(1, car.currentGear);
		// The motor pitch follows 1 + speed / 10, compared to one decimal; a speed of 5 gives 1.5.
		Assert.Equal(1f + car.currentSpeed / 10f, Find("motorSound").GetComponent<AudioSource>().pitch, 1);
		// Below 30 braking shows only the brake light.
		Do("press brake");
		Assert.True(Active("brakeLight"));
		Assert.False(Active("skidLeft"));
		Assert.False(Playing("brakeSound"));
		Do("release brake");
		Assert.False(Active("brakeLight"));
		Assert.True(WaitFor(() => car.currentGear == 3));
		// Third gear is reached between 30 and 40.
		Assert.InRange(car.currentSpeed, 30f, 40f);
		// Above 30 the skid marks and the brake sound come too, and the speed drops.
		float speed = car.currentSpeed;
		Do("press brake");
		Assert.True(Active("skidLeft") && Active("skidRight") && Playing("brakeSound"));
		Do("wait 0.5");
		Assert.True(car.currentSpeed < speed - 5f);
		Do("release brake");
		Assert.False(Active("brakeLight") || Active("skidLeft") || Playing("brakeSound"));
	}

	[Fact]
	public void ArrowsSteerInTouchModeAndTheRoadEdgesHold()
	{
		MyCarController car = Race("tiltTouch");
		Do("wait 1", "press left", "wait 0.5");
		// Half a second of left moves the car from its start at x 22 to somewhere between 10 and
		// 21.5.
		Assert.InRange(car.transform.position.x, 10f, 21.5f);
		// Both front wheels turn alike.
		Assert.NotEqual(0f, Find("wheelLeft").transform.rotation.y);
		Assert.Equal(Find("wheelLeft").transform.rotation.y, Find("wheelRight").transform.rotation.y, 4);
		Do("release left");
		Do("press left", "wait 4");
		// The left edge holds the car between x 9 and 10, and the right edge below holds it
		// between 30 and 31.
		Assert.InRange(car.transform.position.x, 9f, 10f);
		Do("release left", "press right", "wait 6");
		Assert.InRange(car.transform.position.x, 30f, 31f);
	}

	[Fact]
	public void TiltSteersInTiltMode()
	{
		MyCarController car = Race();
		Do("press left", "wait 1");
		// In tilt mode the arrows do nothing, so x stays at 22 to one decimal.
		Assert.Equal(22f, car.transform.position.x, 1);
		Do("release left", "tilt -0.5", "wait 0.5");
		Assert.True(car.transform.position.x < 21f);
	}

	[Fact]
	public void RoadIsLaidAheadAndPassedPlatformsGo()
	{
		MyCarController car = Race();
		MyGameController game = One<MyGameController>();
		Do("wait 6");
		float z = car.transform.position.z;
		Assert.True(z > 100f);
		// Road is laid more than one platform length (40) beyond the car.
		Assert.True(game.platformDistance > z + 40f);
		GameObject[] road = Engine.Active().Where(g => g.tag == "ColliderBina").ToArray();
		// No platform may end more than 49 behind the car, which is where the camera's passed
		// trigger lies. One platform must cover the car's z.
		Assert.DoesNotContain(road, p => p.transform.position.z + 40f < z - 49f);
		Assert.Contains(road, p => p.transform.position.z <= z && z < p.transform.position.z + 40f);
	}

	[Fact]
	public void OneWayTrafficGoesWithThePlayerOnceItIsFast()
	{
		MyCarController car = Race("mode1");
		// In mode1 a car heading 180 appears within 10 seconds, and only once the player is at 30
		// or more. No car ever faces 0.
		Assert.True(WaitFor(() => Traffic().Any(t => Heading(t) == 180f), 10f));
		Assert.True(car.currentSpeed >= 30f);
		Assert.All(Traffic(), t => Assert.Contains(Heading(t), new[] { 90f, 180f, 270f }));
	}

	[Fact]
	public void TwoWayTrafficComesOnTheOncomingLanes()
	{
		MyCarController car = Race("mode2");
		// In mode2 an oncoming car appears within 2 seconds, below 30. A second later it is at a
		// lower z and inside the oncoming lanes, below x 19.
		Assert.True(WaitFor(() => Traffic().Any(t => Heading(t) == 0f), 2f));
		Assert.True(car.currentSpeed < 30f);
		float z = Traffic().First(t => Heading(t) == 0f).transform.position.z;
		Do("wait 1");
		MyOtherCarController oncoming = Traffic().First(t => Heading(t) == 0f);
		Assert.True(oncoming.transform.position.z < z);
		Assert.True(oncoming.transform.position.x < 19f);
	}

	[Fact]
	public void OnlyCarsOfType0FlashAndSoundTheHorn()
	{
		Race("mode2");
		bool Flashing(int type) => Traffic().Any(t => t.carType == type && t.sellektorObj.activeSelf);
		// Within 30 seconds a car of type 0 or 1 must flash, and it must not be type 1. The horn
		// shows as a "Sound: horn" line in the output.
		Assert.True(WaitFor(() => Flashing(0) || Flashing(1), 30f));
		Assert.False(Flashing(1));
		Assert.Contains("Sound: horn", output.ToString());
	}

	[Fact]
	public void NearMissScoresOncePerCarAboveTheSpeedItNeeds()
	{
		MyCarController car = Race("mode2", "tiltTouch");
		Do("press brake");
		// While braking for 6 seconds no near-miss label shows, and the score equals the car's z
		// to the nearest whole number.
		Assert.False(WaitFor(() => Enumerable.Range(0, 4).Any(i => Active("nearMiss" + i)), 6f));
		Assert.Equal(car.transform.position.z, float.Parse(Label("score")), 0);
		Do("release brake");
		float before = 0f;
		// before keeps the last score read before nearMiss2 appears. The jump after that, 100 to
		// 102, is the bonus plus a little distance.
		Assert.True(WaitFor(() =>
		{
			if (Active("nearMiss2")) return true;
			before = float.Parse(Label("score"));
			return false;
		}));
		Assert.Equal("+100", Label("nearMiss2"));
		Do("wait 0.02");
		Assert.InRange(float.Parse(Label("score")) - before, 100f, 102f);
	}

	[Fact]
	public void WarningsShowForTheOncomingLaneAndHighSpeed()
	{
		MyCarController car = Race("tiltTouch");
		// Both warnings are checked: highSpeed must stay hidden just above 31 and show only at 35
		// or more, while oppositeLane shows while the car is below x 19.
		Assert.True(WaitFor(() => car.currentSpeed > 31f));
		Assert.False(Active("highSpeed"));
		Do("press left");
		Assert.True(WaitFor(() => car.transform.position.x < 19f, 2f));
		Do("release left", "wait 0.1");
		Assert.True(Active("oppositeLane"));
		Do("press right");
		Assert.True(WaitFor(() => car.transform.position.x > 21f, 2f));
		Do("release right", "wait 0.1");
		Assert.False(Active("oppositeLane"));
		Assert.True(WaitFor(() => Active("highSpeed"), 5f));
		Assert.True(car.currentSpeed >= 35f);
		Do("press brake");
		Assert.True(WaitFor(() => !Active("highSpeed"), 2f));
		Assert.True(car.currentSpeed < 35.5f);
	}

	[Fact]
	public void CubesComeEvery7SecondsAndAreCollectedOrGone()
	{
		MyCarController car = Race("tiltTouch");
		Do("press brake");
		Assert.True(WaitFor(() => Active("cube0") || Active("cube1") || Active("cube2") || Active("cube3") || Active("cube4"), 8f));
		Assert.True(WaitFor(() => float.Parse(Label("score")) > car.transform.position.z + 200f, 6f));
		// One collected cube puts the score 250 above the car's z; at z 300 the score is 550.
		Assert.Equal(car.transform.position.z + 250f, float.Parse(Label("score")), 0);
		// The next cube is steered around and goes after 6 seconds.
		Do("press left");
		// A spawned cube has no parent, unlike the templates under prefabs. It must still exist at
		// 5.9 seconds and be gone by 6.1.
		Assert.True(WaitFor(() => Engine.Active().Any(g => g.tag == "CollectCube" && g.transform.parent == null), 22f));
		GameObject cube = Engine.Active().First(g => g.tag == "CollectCube" && g.transform.parent == null);
		Do("wait 5.9");
		Assert.Contains(cube, Engine.All());
		Do("wait 0.2");
		Assert.DoesNotContain(cube, Engine.All());
	}

	[Fact]
	public void CrashEndsTheGameOnceAndSavesTheHighScore()
	{
		Race("mode1");
		Assert.True(WaitFor(() => Active("gameOver")));
		string score = Label("finalScore");
		// The final score is saved under highScore1 and shown with no decimals.
		Assert.Equal(score, PlayerPrefs.GetFloat("highScore1").ToString("F0"));
		Transform cam = Find("camera").transform;
		float camZ = cam.position.z;
		Vector3 car = Find("car").transform.position;
		MyOtherCarController struck = Traffic().OrderBy(t => System.Math.Abs(t.transform.position.z - car.z) + System.Math.Abs(t.transform.position.x - car.x)).First();
		Vector3 at = struck.transform.position;
		Do("wait 5");
		// After the crash the camera keeps moving for a while, then stops. The struck car stays
		// where it was, and the crash sound plays only once.
		Assert.True(cam.position.z > camZ + 1f);
		float stopped = cam.position.z;
		Do("wait 1");
		Assert.Equal(stopped, cam.position.z);
		Assert.Equal(at.z, struck.transform.position.z);
		Assert.Single(output.ToString().Split('\n'), l => l.Trim() == "Sound: crashSound");
		Do("tap toMenu");
		Assert.Equal(score, Label("highScore1"));
	}

	[Fact]
	public void HighScoreIsKeptUnlessBeatenAndRestartPlaysAgain()
	{
		Do("scene menu");
		PlayerPrefs.SetFloat("highScore1", 100000f);
		Race();
		Assert.True(WaitFor(() => Active("gameOver")));
		// A stored 100000 is not replaced by a lower score.
		Assert.Equal(100000f, PlayerPrefs.GetFloat("highScore1"));
		Do("tap restart");
		Assert.Equal("level", Engine.SceneName);
		Assert.Equal("0", Label("score"));
		Assert.False(Active("gameOver"));
		// Restart reloads the level with the score at 0 and the car back at z 0.
		Assert.Equal(0f, One<MyCarController>().transform.position.z, 0);
	}

	[Fact]
	public void CameraFollowsFourBehind()
	{
		MyCarController car = Race();
		Do("wait 2");
		// The camera moves in Update, before the physics step moves the car on.
		Assert.Equal(car.transform.position.z - 4f, Find("camera").transform.position.z, 0.6);
	}

	[Fact]
	public void MenuOptionsReachTheLevel()
	{
		// Touch control, mph and the sound toggle reach the car. A muted game writes no "Sound:"
		// lines.
		MyCarController car = Race("tiltTouch", "kmhMph", "sound");
		Do("wait 1");
		Assert.False(car.isAccControl);
		Assert.Equal(0, car.isKmh);
		Assert.EndsWith(" mph", Label("speed"));
		Assert.True(Find("motorSound").GetComponent<AudioSource>().mute);
		Assert.DoesNotContain("Sound:", output.ToString());
	}
}
