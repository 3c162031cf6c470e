/*
 * Drives the player's car. Update turns tilt or arrow input and the gas and brake flags into a
 * forward speed and a sideways speed, plus body, heading and wheel angles. FixedUpdate then writes
 * both speeds into the rigidbody velocity. Button scripts set the input flags through
 * SetArrowTouchLeft/Right, SetGas and SetBreak. Start reads per-car limits from PlayerPrefs using
 * the game controller's selected car, so the game controller must be ready first. A hit on traffic
 * ends play for good, and cubes, near passes and the opposite lane report to the game controller.
 */
using System;
using UnityEngine;

public class MyCarController : MonoBehaviour
{
	private void Start()
	{
		if (this.myGameController == null)
		{
			this.myGameController = (GameObject.FindWithTag("MyGameControl").GetComponent("MyGameController") as MyGameController);
		}
		if (this.myOtherCarGeneralContoller == null)
		{
			this.myOtherCarGeneralContoller = (GameObject.FindWithTag("MyOtherCarGeneral").GetComponent("MyOtherCarGeneralContoller") as MyOtherCarGeneralContoller);
		}
		this.myTransform = base.transform;
		this.myRigidbody = base.GetComponent<Rigidbody>();
		// Play starts at the minimum speed, not from rest.
		this.currentSpeed = this.verSpeedMin;
		// Each key ends with the selected car index, so car 2 reads maxSpeed2; a missing key reads
		// as 0.
		int currentSelectedCar = this.myGameController.currentSelectedCar;
		this.verSpeedMax = PlayerPrefs.GetInt("maxSpeed" + currentSelectedCar);
		this.myAccelerationSaved = PlayerPrefs.GetFloat("accSpeed" + currentSelectedCar);
		this.myBreakSpeed = PlayerPrefs.GetFloat("breakSpeed" + currentSelectedCar);
		this.myHorSpeedXSaved = PlayerPrefs.GetFloat("horSpeedX" + currentSelectedCar);
	}

	/// <summary>
	/// Shows or hides both skid mark objects, so lastikIzi needs at least two entries.
	/// </summary>
	private void SetLastikActive(bool val)
	{
		this.lastikIzi[0].SetActive(val);
		this.lastikIzi[1].SetActive(val);
	}

	/// <summary>
	/// Press sets direction +1. Release sets 0 even if the left arrow is still held.
	/// </summary>
	public void SetArrowTouchRight(bool val)
	{
		if (val)
		{
			this.wDirection = 1;
			return;
		}
		this.wDirection = 0;
	}

	/// <summary>
	/// Same as the right arrow, with direction -1.
	/// </summary>
	public void SetArrowTouchLeft(bool val)
	{
		if (val)
		{
			this.wDirection = -1;
			return;
		}
		this.wDirection = 0;
	}

	public void SetGas(bool g)
	{
		this.isGas = g;
	}

	/// <summary>
	/// Brake lights follow the button. Screech and skid marks start only above speed 30, and
	/// release stops both. Update also clears them once speed falls to the minimum.
	/// </summary>
	public void SetBreak(bool b)
	{
		this.isBreak = b;
		if (this.isBreak)
		{
			this.farObj.SetActive(true);
			if (this.currentSpeed > 30f)
			{
				this.myGameController.frenAudioSound.Play();
				this.SetLastikActive(true);
				return;
			}
			this.myGameController.frenAudioSound.Stop();
			this.SetLastikActive(false);
			return;
		}
		else
		{
			this.farObj.SetActive(false);
			this.myGameController.frenAudioSound.Stop();
			this.SetLastikActive(false);
		}
	}

	/// <summary>
	/// Reports game over with the impact speed before zeroing it, then stops the rigidbody.
	/// isGameOver halts Update and FixedUpdate from then on. OtherCarCol is the tag MyColMakas
	/// gives a car after a near pass, so that car still counts as a hit.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "OtherCar" || other.tag == "OtherCarCol")
		{
			this.myGameController.MyGameOver(this.currentSpeed);
			this.currentSpeed = 0f;
			other.SendMessage("MyGameOver", SendMessageOptions.DontRequireReceiver);
			this.isGameOver = true;
			this.myRigidbody.velocity = Vector3.zero;
			return;
		}
		if (other.tag == "CollectCube")
		{
			this.myGameController.CollectCube(true);
			// The cube is destroyed after scoring.
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}

	/// <summary>
	/// Reached by name through SendMessage from MyColMakas. It scores only above minimum speed plus
	/// 10, and x picks band 0 to 3 with edges at 13, 19 and 25; for example, x 20 gives band 2.
	/// </summary>
	private void SetMakasCol()
	{
		if (this.currentSpeed > this.verSpeedMin + 10f)
		{
			if (this.myTransform.position.x < 13f)
			{
				this.myGameController.MakasInsScore(0);
				return;
			}
			if (this.myTransform.position.x >= 13f && this.myTransform.position.x < 19f)
			{
				this.myGameController.MakasInsScore(1);
				return;
			}
			if (this.myTransform.position.x >= 19f && this.myTransform.position.x < 25f)
			{
				this.myGameController.MakasInsScore(2);
				return;
			}
			if (this.myTransform.position.x >= 25f)
			{
				this.myGameController.MakasInsScore(3);
			}
		}
	}

	private void OnTriggerStay(Collider other)
	{
		// Set on every physics step spent in the opposite-lane trigger. Leaving the trigger clears
		// it, hides the label and re-arms the label.
		if (other.tag == "KarsiSeritCol")
		{
			this.isKarsiSerit = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.tag == "KarsiSeritCol")
		{
			this.myGameController.SetKasiSeritLabel(false);
			this.isKarsiSerit = false;
			this.isKarsiSeritCheckFirst = true;
		}
	}

	/// <summary>
	/// Per frame during play, in order: steering input, speed change, label edges, gear band, then
	/// tilt targets and lateral speed, and finally easing the meshes toward those targets.
	/// </summary>
	private void Update()
	{
		if (!this.isGameOver)
		{
			// In tilt mode the device's x acceleration is the input. Otherwise the arrows ramp it
			// by 0.8 per second to about ±0.9, and with no arrow held it eases back to 0.
			if (this.isAccControl)
			{
				this.horInputAcc = Input.acceleration.x;
			}
			else if (this.wDirection == 1 && this.horInputAcc <= 0.9f)
			{
				this.horInputAcc += 0.8f * Time.deltaTime;
			}
			else if (this.wDirection == -1 && this.horInputAcc > -0.9f)
			{
				this.horInputAcc -= 0.8f * Time.deltaTime;
			}
			else
			{
				this.horInputAcc = Mathf.Lerp(this.horInputAcc, 0f, Time.deltaTime * 12f);
			}
			// The pitch comes from the gear block of the previous frame.
			this.myGameController.motorAudioSound.pitch = this.pitchSoundCar;
			if (this.isBreak)
			{
				// Braking tips the nose down and removes myBreakSpeed per second. At minimum speed
				// the brake effects stop, and the flag clears unless gas is held.
				if (this.currentSpeed > this.verSpeedMin)
				{
					this.verAngleX = -4f;
					this.currentSpeed -= this.myBreakSpeed * Time.deltaTime;
				}
				else
				{
					this.farObj.SetActive(false);
					this.SetLastikActive(false);
					this.myGameController.frenAudioSound.Stop();
					if (!this.isGas)
					{
						this.isBreak = false;
					}
					else
					{
						this.verAngleX = 0f;
					}
				}
			}
			else if (this.isGas)
			{
				this.verAngleX = 5f;
				// Adds the saved acceleration plus the gear bonus each second, only below
				// verSpeedMax; a saved 2 in gear 1 (bonus 5) adds 7 per second.
				if (this.currentSpeed < this.verSpeedMax)
				{
					this.currentSpeed += (this.myAccelerationSaved + this.myAcceleration) * Time.deltaTime;
				}
			}
			if (!this.isGas && !this.isBreak)
			{
				this.verAngleX = 0f;
				// Coasting loses 3 per second, down to the minimum.
				if (this.currentSpeed > this.verSpeedMin)
				{
					this.currentSpeed -= 3f * Time.deltaTime;
				}
			}
			// isKarsiSeritCheckFirst makes the lane label show once when speed rises past minimum
			// plus 15 in that lane, and hide once when it falls back below.
			if (this.isKarsiSerit && this.isKarsiSeritCheckFirst && this.currentSpeed > this.verSpeedMin + 15f)
			{
				this.myGameController.SetKasiSeritLabel(true);
				this.isKarsiSeritCheckFirst = false;
			}
			if (this.isKarsiSerit && !this.isKarsiSeritCheckFirst && this.currentSpeed < this.verSpeedMin + 15f)
			{
				this.myGameController.SetKasiSeritLabel(false);
				this.isKarsiSeritCheckFirst = true;
			}
			// The high-speed label toggles only on a change of isYuksekHiz. That flag is set
			// further down from minimum plus 20, so the label follows one frame later.
			if (this.isYuksekHiz && this.isYuksekHizCheckFirst)
			{
				this.myGameController.SetYuksekHizLabell(true);
				this.isYuksekHizCheckFirst = false;
			}
			if (!this.isYuksekHiz && !this.isYuksekHizCheckFirst)
			{
				this.myGameController.SetYuksekHizLabell(false);
				this.isYuksekHizCheckFirst = true;
			}
			if (this.currentSpeed < this.verSpeedMin + 20f)
			{
				this.isYuksekHiz = false;
			}
			else
			{
				this.isYuksekHiz = true;
			}
			// Each gear band spans 10 units of speed, the sixth 20 (60 to 80).
			if (this.currentSpeed < 20f)
			{
				// Pitch in gear 1 is 1 plus speed/10, so speed 15 gives 2.5. Speeds of 80 and
				// above match no band and keep the last gear values.
				this.currentGear = 1;
				this.myAcceleration = 5f;
				this.pitchSoundCar = 1f + this.currentSpeed / 10f;
			}
			else if (this.currentSpeed >= 20f && this.currentSpeed < 30f)
			{
				this.myGameController.isInsCar = false;
				this.currentGear = 2;
				this.myAcceleration = 3.5f;
				this.speedHorVal = 1.5f;
				// At speed 25: 2.5 + 5 × 0.0075 = 2.5375.
				this.pitchSoundCar = this.currentSpeed / 10f + (this.currentSpeed - 20f) * 0.0075f;
				if (this.currentSpeed > 20f && this.currentSpeed < 21f && this.isGas)
				{
					this.verAngleX = -1f;
				}
			}
			else if (this.currentSpeed >= 30f && this.currentSpeed < 40f)
			{
				// isInsCar is false from 20 to 30 and true from 30 to 40; the other bands leave it
				// unchanged.
				this.myGameController.isInsCar = true;
				this.currentGear = 3;
				this.myAcceleration = 2f;
				this.pitchSoundCar = this.currentSpeed / 15f + (this.currentSpeed - 30f) * 0.0266f;
				this.speedHorVal = 1.7f;
				if (this.currentSpeed > 30f && this.currentSpeed < 31f)
				{
					this.verAngleX = -1f;
					// In the first unit of each higher band, SetZorlukSeviyesi receives 1.3 at 30,
					// 1.2 at 40, 1.0 at 50 and 0.6 at 70. It is called every frame while speed
					// stays inside that window.
					this.myOtherCarGeneralContoller.SetZorlukSeviyesi(1.3f);
				}
			}
			else if (this.currentSpeed >= 40f && this.currentSpeed < 50f)
			{
				this.currentGear = 4;
				this.myAcceleration = 1f;
				this.pitchSoundCar = this.currentSpeed / 20f + (this.currentSpeed - 30f) * 0.0215f;
				this.speedHorVal = 1.9f;
				if (this.currentSpeed > 40f && this.currentSpeed < 41f)
				{
					this.verAngleX = -1f;
					this.myOtherCarGeneralContoller.SetZorlukSeviyesi(1.2f);
				}
			}
			else if (this.currentSpeed >= 50f && this.currentSpeed < 60f)
			{
				this.currentGear = 5;
				this.myAcceleration = 0.7f;
				this.pitchSoundCar = this.currentSpeed / 25f + (this.currentSpeed - 30f) * 0.02f;
				this.speedHorVal = 2.1f;
				if (this.currentSpeed > 50f && this.currentSpeed < 51f)
				{
					this.verAngleX = -1f;
					this.myOtherCarGeneralContoller.SetZorlukSeviyesi(1f);
				}
			}
			else if (this.currentSpeed >= 60f && this.currentSpeed < 80f)
			{
				this.currentGear = 6;
				this.myAcceleration = 0.5f;
				this.pitchSoundCar = this.currentSpeed / 30f + (this.currentSpeed - 30f) * 0.015f;
				this.speedHorVal = 2.3f;
				if (this.currentSpeed > 70f && this.currentSpeed < 71f)
				{
					this.verAngleX = -1f;
					this.myOtherCarGeneralContoller.SetZorlukSeviyesi(0.6f);
				}
			}
			if (this.isAccControl)
			{
				// Wheel angle is 70 × input. Roll scales with frame time and the gear bonus, so it
				// shrinks in higher gears. Above speed 50 without brake, input beyond ±0.4 shows
				// the skid mark on that side.
				this.rotateTeker = 70f * this.horInputAcc;
				if (this.horInputAcc > 0.06f)
				{
					this.verAngleZ = 20f * Time.deltaTime * this.myAcceleration;
				}
				else if (this.horInputAcc < -0.06f)
				{
					this.verAngleZ = -20f * Time.deltaTime * this.myAcceleration;
				}
				else
				{
					this.verAngleZ = 0f;
				}
				if (!this.isBreak && this.currentSpeed > 50f)
				{
					if (this.horInputAcc > 0.4f)
					{
						this.lastikIzi[1].SetActive(true);
					}
					else if (this.horInputAcc < -0.4f)
					{
						this.lastikIzi[0].SetActive(true);
					}
					else
					{
						this.SetLastikActive(false);
					}
				}
			}
			else if (this.wDirection > 0)
			{
				// The wheels turn 40 degrees per second up to ±20, and releasing the arrow snaps
				// them straight.
				this.verAngleZ = -20f * Time.deltaTime * this.myAcceleration;
				if (this.rotateTeker < 20f)
				{
					this.rotateTeker += 40f * Time.deltaTime;
				}
			}
			else if (this.wDirection < 0)
			{
				this.verAngleZ = 20f * Time.deltaTime * this.myAcceleration;
				if (this.rotateTeker > -20f)
				{
					this.rotateTeker -= 40f * Time.deltaTime;
				}
			}
			else
			{
				this.verAngleZ = 0f;
				this.rotateTeker = 0f;
			}
			// Past x 30 steering right, or below x 10 steering left, the code zeroes sideways
			// speed and holds the heading at 180. Holding the arrow into that edge also costs 7
			// speed per second.
			if (this.myTransform.position.x > 30f && this.horInputAcc > 0f)
			{
				this.horSpeedX = 0f;
				this.horAngleY = 180f;
				this.verAngleZ = 8f;
				this.rotateTeker = 0f;
				if (this.wDirection > 0 && this.currentSpeed > this.verSpeedMin)
				{
					this.currentSpeed -= Time.deltaTime * 7f;
				}
				if (this.wDirection == 0)
				{
					this.verAngleZ = 0f;
				}
			}
			else if (this.myTransform.position.x < 10f && this.horInputAcc < 0f)
			{
				this.horSpeedX = 0f;
				this.horAngleY = 180f;
				this.rotateTeker = 0f;
				this.verAngleZ = -8f;
				if (this.wDirection < 0 && this.currentSpeed > this.verSpeedMin)
				{
					this.currentSpeed -= Time.deltaTime * 7f;
				}
				if (this.wDirection == 0)
				{
					this.verAngleZ = 0f;
				}
			}
			else
			{
				// Heading swings up to 35 degrees. For lateral speed, input 0.5 with factors 1 and
				// 2 gives 0.25 × 2 × 30 = 15 × frame time.
				this.horAngleY = 180f + this.horInputAcc * 35f;
				this.horSpeedX = this.horInputAcc / 2f * this.myHorSpeedXSaved * this.speedHorVal * Time.deltaTime * 30f;
			}
			// Body, heading and both front wheels ease toward their targets, so rotateTekerPref
			// needs two entries.
			this.carMesh.rotation = Quaternion.Slerp(this.carMesh.rotation, Quaternion.Euler(this.verAngleX, this.carMesh.eulerAngles.y, this.verAngleZ), Time.deltaTime * 9.5f);
			this.myTransform.rotation = Quaternion.Slerp(this.myTransform.rotation, Quaternion.Euler(this.myTransform.eulerAngles.x, this.horAngleY, this.myTransform.eulerAngles.z), Time.deltaTime * 9.5f);
			this.rotateTekerPref[0].rotation = Quaternion.Slerp(this.rotateTekerPref[0].rotation, Quaternion.Euler(0f, this.rotateTeker, 0f), Time.deltaTime * 20.5f);
			this.rotateTekerPref[1].rotation = Quaternion.Slerp(this.rotateTekerPref[1].rotation, Quaternion.Euler(0f, this.rotateTeker, 0f), Time.deltaTime * 20.5f);
		}
	}

	private void FixedUpdate()
	{
		if (!this.isGameOver)
		{
			// Velocity is rewritten on every physics step with y forced to 0, so forces don't
			// carry over.
			this.myRigidbody.velocity = new Vector3(this.horSpeedX, 0f, this.currentSpeed);
		}
	}

	public MyGameController myGameController;

	public MyOtherCarGeneralContoller myOtherCarGeneralContoller;

	public GameObject farObj;

	public Transform[] rotateTekerPref = new Transform[2];

	public Transform carMesh;

	public GameObject[] lastikIzi = new GameObject[2];

	private Rigidbody myRigidbody;

	private Transform myTransform;

	private float horSpeedX;

	/// <summary>
	/// Forward speed along z in units per second; set to 0 on a crash.
	/// </summary>
	public float currentSpeed;

	private float myHorSpeedXSaved = 1f;

	private float myAccelerationSaved;

	/// <summary>
	/// Lateral factor per gear, 1 until speed first reaches 20.
	/// </summary>
	private float speedHorVal = 1f;

	/// <summary>
	/// Acceleration bonus per gear that also scales roll; the gear block overwrites it each frame.
	/// </summary>
	private float myAcceleration = 10f;

	private float myBreakSpeed = 1f;

	/// <summary>
	/// Start replaces this with the car's saved maximum.
	/// </summary>
	private float verSpeedMax = 50f;

	/// <summary>
	/// Floor speed. Thresholds are offsets from it: +10 for a near pass, +15 for the lane label,
	/// +20 for the speed label.
	/// </summary>
	public float verSpeedMin = 15f;

	private float verAngleX;

	private float verAngleZ;

	private float rotateTeker;

	private float horAngleY = 180f;

	private float horInputAcc;

	private float pitchSoundCar = 1f;

	private bool isGameOver;

	public int isKmh = 1;

	public int currentGear = 1;

	private bool isGas;

	private bool isBreak;

	/// <summary>
	/// True reads device tilt; false uses the arrow buttons.
	/// </summary>
	public bool isAccControl = true;

	/// <summary>
	/// -1 left, 0 none, +1 right, set only by the arrow buttons.
	/// </summary>
	private int wDirection;

	private bool isKarsiSerit;

	private bool isKarsiSeritCheckFirst = true;

	private bool isYuksekHiz;

	private bool isYuksekHizCheckFirst = true;
}
