using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MyGameController : MonoBehaviour
{
	private void Awake()
	{
		// MyCarController.Start reads the chosen car, so it is set before any Start runs.
		this.currentSelectedCar = PlayerPrefs.GetInt("currentSelectedCar");
	}

	private void Start()
	{
		this.gameMode = PlayerPrefs.GetInt("currentGameMode");
		// The menu's options: InputType 1 is tilt, anything else touch; isKmh 1 is km/h, else mph;
		// only a soundOn of 1 lets the level's sounds be heard.
		this.myCarController.isAccControl = PlayerPrefs.GetInt("InputType") == 1;
		this.myCarController.isKmh = PlayerPrefs.GetInt("isKmh");
		bool mute = PlayerPrefs.GetInt("soundOn") != 1;
		this.frenAudioSound.mute = mute;
		this.motorAudioSound.mute = mute;
		this.crashAudioSound.mute = mute;
		this.hornAudioSound.mute = mute;
		this.pooledPlatforms = new List<GameObject>();
		for (int i = 0; i < this.arrPlatform.Length; i++)
		{
			GameObject obj = UnityEngine.Object.Instantiate(this.arrPlatform[i]);
			obj.SetActive(false);
			this.pooledPlatforms.Add(obj);
		}
		// Two platforms are laid at first; the trigger ahead of the car asks for each next one.
		this.GetArrPlatform();
		this.GetArrPlatform();
		this.myCarController.SetGas(true);
		this.myCubeController.SetCube(true);
		this.motorAudioSound.Play();
	}

	public void GetArrPlatform()
	{
		// The first inactive platform of the pool is laid at the end of the road, the way
		// traffic cars are reused.
		for (int i = 0; i < this.pooledPlatforms.Count; i++)
		{
			if (!this.pooledPlatforms[i].activeInHierarchy)
			{
				this.pooledPlatforms[i].transform.position = new Vector3(0f, 0f, this.platformDistance);
				this.pooledPlatforms[i].SetActive(true);
				this.platformDistance += this.platformLength;
				return;
			}
		}
	}

	public void OtherCarHor(float pitch)
	{
		this.hornAudioSound.pitch = pitch;
		this.hornAudioSound.Play();
	}

	public void MakasInsScore(int lane)
	{
		// A near miss adds its bonus and shows it for a second on the label of that lane.
		this.score += this.makasBonus;
		this.lblMakas[lane].text = "+" + this.makasBonus;
		this.lblMakas[lane].gameObject.SetActive(true);
		this.makasLabelTime[lane] = Time.time;
	}

	public void CollectCube(bool val)
	{
		if (val)
		{
			this.score += this.cubeBonus;
		}
	}

	public void SetKasiSeritLabel(bool val)
	{
		this.lblKarsiSerit.gameObject.SetActive(val);
	}

	public void SetYuksekHizLabell(bool val)
	{
		this.lblYuksekHiz.gameObject.SetActive(val);
	}

	public void MyGameOver(float speed)
	{
		// The car reports every hit; only the first ends the game.
		if (this.isGameOver)
		{
			return;
		}
		this.isGameOver = true;
		this.motorAudioSound.Stop();
		this.crashAudioSound.Play();
		this.myCamFallow.MyGameOver(speed);
		this.myCubeController.SetCube(false);
		// The menu shows highScore1 and highScore2, one for each game mode.
		if (this.score > PlayerPrefs.GetFloat("highScore" + this.gameMode))
		{
			PlayerPrefs.SetFloat("highScore" + this.gameMode, this.score);
		}
		this.gameOverPanel.SetActive(true);
		this.lblGameOverScore.text = this.score.ToString("F0");
	}

	private void RestartLevel()
	{
		SceneManager.LoadScene("level");
	}

	private void GoToMenu()
	{
		SceneManager.LoadScene("menu");
	}

	private void Update()
	{
		if (!this.isGameOver)
		{
			// The score is the distance driven, plus the bonuses.
			this.tmpCarSpeed = this.myCarController.currentSpeed;
			this.score += this.tmpCarSpeed * Time.deltaTime;
			this.lblScore.text = this.score.ToString("F0");
			// A unit of speed is a metre per second: 3.6 km/h, or 2.237 mph.
			if (this.myCarController.isKmh == 1)
			{
				this.lblSpeed.text = (this.tmpCarSpeed * 3.6f).ToString("F0") + " km/h";
			}
			else
			{
				this.lblSpeed.text = (this.tmpCarSpeed * 2.237f).ToString("F0") + " mph";
			}
		}
		for (int i = 0; i < this.lblMakas.Length; i++)
		{
			if (Time.time > this.makasLabelTime[i] + 1f)
			{
				this.lblMakas[i].gameObject.SetActive(false);
			}
		}
	}

	public int currentSelectedCar;

	public MyCarController myCarController;

	public MyCamFallow myCamFallow;

	public MyCubeController myCubeController;

	public AudioSource frenAudioSound;

	public AudioSource motorAudioSound;

	public AudioSource crashAudioSound;

	public AudioSource hornAudioSound;

	public float tmpCarSpeed;

	public bool isInsCar;

	public float platformDistance;

	public float platformLength = 40f;

	public GameObject[] arrPlatform = new GameObject[1];

	private List<GameObject> pooledPlatforms;

	public UILabel lblSpeed;

	public UILabel lblScore;

	public UILabel[] lblMakas = new UILabel[4];

	public UILabel lblKarsiSerit;

	public UILabel lblYuksekHiz;

	public GameObject gameOverPanel;

	public UILabel lblGameOverScore;

	public int makasBonus = 100;

	public int cubeBonus = 250;

	private float[] makasLabelTime = new float[4];

	private float score;

	private int gameMode;

	private bool isGameOver;
}
