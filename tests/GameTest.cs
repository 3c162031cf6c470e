using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs in a file of its own and a fixed seed, and plays
/// through the start's scenes and typed commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		UnityEngine.Random.InitState(1);
		Engine.ResetTime();
		Input.acceleration = Vector3.zero;
		UIItemSlot.heldItem = null;
		Console.SetOut(output);
		Scenes.Register();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines) Player.Do(line);
	}

	protected static GameObject Find(string name) => Engine.All().First(g => g.name == name);
	protected static string Label(string name) => Find(name).GetComponent<UILabel>().text;
	protected static bool Active(string name) => Engine.Active().Any(g => g.name == name);
	protected static T One<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>()[0];

	/// <summary>Lets the game run until done() or the time is up; tells whether done() came true.</summary>
	protected static bool WaitFor(Func<bool> done, float seconds = 60f)
	{
		for (float t = 0f; t < seconds && !done(); t += Engine.Step) Do("wait 0.02");
		return done();
	}

	/// <summary>Taps the menu buttons given, then Next: the level with the chosen car.</summary>
	protected static MyCarController Race(params string[] menuTaps)
	{
		Do("scene menu");
		Do(menuTaps.Select(b => "tap " + b).ToArray());
		Do("tap btnNext");
		return One<MyCarController>();
	}
}
