/*
 * Runs the main menu of a car game. The player's cash, per-car stats and upgrade prices, settings
 * and track lock state are kept in PlayerPrefs and shown on inspector-wired UI widgets. Start
 * seeds defaults on first run, reads the stored balance and toggles, and loads a rewarded video
 * whose events credit cash. Buying a car or track takes two steps: a Check method compares the
 * price with totalMoney and either opens a confirm panel, recording the purchase kind in
 * indSelected, or shows the shortfall; BuyUpdateItem then spends. Stat upgrades are charged at
 * once, capped at five per stat. Car browsing shifts currentCarSelected and refreshes the upper
 * panel from that car's keys.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;


public class MyMenuController : MonoBehaviour {



	#region define
	/// <summary>
	/// One scale tween per car, indexed by car number; SetAnimCarsScale plays the neighbours of the
	/// new selection forward and the selected one in reverse.
	/// </summary>
	public TweenScale[] tweenAllCars=new TweenScale[1];
	public UIButton[] updCarsBtn=new UIButton[1];
	/// <summary>
	/// Indexed by location number minus one; SetLocationIsLocked switches each button and its lock
	/// marker together, so both arrays need matching lengths.
	/// </summary>
	public UIButton[] locationSelectBtn=new UIButton[1];
	public GameObject[] lockedObj=new GameObject[1];
	/// <summary>
	/// Element 0 is hidden when car 0 is reached and element 1 when car 5 is reached, as set in
	/// SetAnimCarsScale.
	/// </summary>
	public GameObject[] rightLeftButton = new GameObject [1];
	public GameObject btnRewarded;
	/// <summary>
	/// Animation states are chosen by number: 14 after a shortfall, 17 for the confirm prompt, 20
	/// before an upgrade, 22 after a reward.
	/// </summary>
	public MyPanelAnimController myPanelAnimController;
	public UITexture avatarImage;
	public UILabel lblInfo;
	public UIButton btnNext;
	/// <summary>
	/// Bars take vis value divided by 100; the MaxBorder bars show where the stat ends after all
	/// remaining upgrades.
	/// </summary>
	public UIProgressBar[] ustPanelBar=new UIProgressBar[1];
	public UIProgressBar[] ustPanelBarMaxBorder=new UIProgressBar[1];
	public GameObject sptiteLock;
	/// <summary>
	/// Cached copy of the "totalMoney" pref; every spending path writes it back right away and
	/// refreshes allLabels[1].
	/// </summary>
	private int totalMoney;
	/// <summary>
	/// Both flags mirror the "soundOn"/"musicOn" prefs, where 1 means on.
	/// </summary>
	private bool soundOn;
	private bool musicOn;
	/// <summary>
	/// One price bar per upgradable stat, hidden once that stat reaches the cap.
	/// </summary>
	public GameObject[] barMoney = new GameObject[1];
	/// <summary>
	/// Indexes used here: 0 car price, 1 cash, 2/3 high scores, 4 track price, 5 shortfall text,
	/// 6/7 confirm text and price, 8–10 and 11–13 upgrade prices, 14–16 stat values, 18 top score,
	/// 20 rank.
	/// </summary>
	public UILabel[] allLabels=new UILabel[1];
	public UILabel lblKmhMhp,lblControlType;
	public UIToggle uICheckboxSound,uICheckboxMusic;
	public AudioSource[] sounds=new AudioSource[1];
	/// <summary>
	/// Price of the single lockable track, checked in CheckLocationMoney and charged in
	/// BuyUpdateItem.
	/// </summary>
	private int landLocationMoney=5500;
	/// <summary>
	/// currentCarSelected (0–5) is appended to per-car keys such as "carPrice";
	/// currentLocationSelected is appended to "locationIsLocked".
	/// </summary>
	private int currentCarSelected, currentLocationSelected;
	public UILabel[] lblStore = new UILabel[1];
	private RewardBasedVideoAd rewardBasedVideo;
	public UILabel[] lblUpgradeBtnText = new UILabel[1];
	public UIButton[] btnStore = new UIButton[3];
	public Texture avatOrj;
	/// <summary>
	/// Pending purchase set when the confirm panel opens: 1 track, 2 car; BuyUpdateItem reads it.
	/// </summary>
	private int indSelected;
	public UIButton[] btnUpgrade = new UIButton[1];
	#endregion

	/// <summary>
	/// Played forward when the shown car is locked and in reverse when it is unlocked.
	/// </summary>
	public TweenScale tweenScale;
	#region rewardedAd

	/// <summary>
	/// Shows the ad only once it has loaded; otherwise the tap does nothing, and btnRewarded is
	/// only enabled by the load event.
	/// </summary>
	public void MyRewardAd(){
		if (this.rewardBasedVideo.IsLoaded()) {
			rewardBasedVideo.Show ();
		}
	}

	#endregion inApp

	private void inAppStart(){

	}
	private void  ShowStoreInApp(){

	}
	#region leaderBoard

	public void MyScore(){
		Social.ShowLeaderboardUI ();
	}

	#endregion leaderBoard


	#region rewardedAd

	/// <summary>
	/// Starts loading into the shared rewarded instance; success is reported through OnAdLoaded to
	/// HandleRewardBasedVideoLoaded.
	/// </summary>
	private void RequestRewardBasedVideo()
	{
		string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";

		AdRequest request = new AdRequest.Builder().Build();
		this.rewardBasedVideo.LoadAd (request, adUnitId);
	}

	/// <summary>
	/// Requests the next ad right after a close so the button can reappear when it loads; nothing
	/// happens unless the active scene is "menu".
	/// </summary>
	public  void HandleRewardBasedVideoClosed(object sender, EventArgs args){
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name == "menu") {
			this.RequestRewardBasedVideo ();
			btnRewarded.SetActive (false);
		}
	}
	/// <summary>
	/// Adds 150 to the balance and saves it, e.g. 1000 becomes 1150, then hides the button until
	/// another ad loads.
	/// </summary>
	public  void HandleRewardBasedVideoRewarded(object sender, Reward args){
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name == "menu") {
			totalMoney += 150;//150
			PlayerPrefs.SetInt ("totalMoney", totalMoney);
			btnRewarded.SetActive (false);
			allLabels [1].text = totalMoney.ToString ();
			myPanelAnimController.SetAnim (22);
		}
	}
	public  void HandleRewardBasedVideoLoaded(object sender, EventArgs args){
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name == "menu") {
			btnRewarded.SetActive (true);
		}
	}
	#endregion rewardedAd

	#region fabrikaStart
	/// <summary>
	/// Events are attached before the first load so no load event is missed, and SetPlayerPref runs
	/// before any pref is read so a first launch reads the seeded values rather than the 0 that
	/// missing keys return.
	/// </summary>
	void Start () {
		MobileAds.Initialize ("YOUR_ADMOB_APP_ID");
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		rewardBasedVideo.OnAdLoaded +=new System.EventHandler<System.EventArgs> (HandleRewardBasedVideoLoaded);
		rewardBasedVideo.OnAdRewarded += new System.EventHandler<Reward> (HandleRewardBasedVideoRewarded);
		rewardBasedVideo.OnAdClosed += new System.EventHandler<System.EventArgs> (HandleRewardBasedVideoClosed);
		RequestRewardBasedVideo ();
		#region forConsole
		// All store buttons start disabled.
		btnStore[0].isEnabled=false;
		btnStore[1].isEnabled=false;
		btnStore[2].isEnabled=false;
		btnStore[3].isEnabled=false;
		#endregion forConsole
		// Sign-in result is ignored; the leaderboard calls work with whatever state it reaches.
		Social.localUser.Authenticate ((bool success) => {
		});
		SetPlayerPref ();
		// "F0" rounds to a whole number, e.g. 1234.6 shows as "1235".
		allLabels [2].text = PlayerPrefs.GetFloat ("highScore1").ToString("F0");
		allLabels [3].text = PlayerPrefs.GetFloat ("highScore2").ToString("F0");
		totalMoney = PlayerPrefs.GetInt ("totalMoney");
		allLabels [1].text = totalMoney.ToString ();
		allLabels [4].text = landLocationMoney.ToString ();
		// Any stored value other than 1 counts as off.
		if (PlayerPrefs.GetInt ("soundOn") == 1) {
			uICheckboxSound.value = true;
			soundOn = true;
		} else {
			uICheckboxSound.value = false;
			soundOn = false;
		}
		if (PlayerPrefs.GetInt ("musicOn") == 1) {
			uICheckboxMusic.value = true;
			musicOn = true;
		} else {
			uICheckboxMusic.value = false;
			musicOn = false;
		}
		SetOptionsKmhTouch ();
		SetLocationIsLocked ();
	}

	#endregion

		/// <summary>
		/// Exact balance is enough: a price of 5500 with 5500 cash returns true.
		/// </summary>
		private	bool CheckEnoughMoney(int val){
			if (val <= totalMoney) {
				return true;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Only location 1 is handled; other indexes do nothing. With 4000 cash the shortfall shown
		/// is 5500 − 4000 = 1500.
		/// </summary>
		private void CheckLocationMoney(int ind){
			if (ind == 1) {//paris

				if (CheckEnoughMoney (landLocationMoney)) {
					myPanelAnimController.SetAnim (17);
					allLabels [6].text = "Are you sure want to buy this track ?";
					allLabels [7].text = landLocationMoney.ToString ();
					indSelected = 1;
				} else {
					DisplayMessageStillNeed (landLocationMoney - totalMoney);
					myPanelAnimController.SetAnim (14);
				}
			}
		}
	/// <summary>
	/// Completes the purchase confirmed on the panel, relying on the balance check done when the
	/// prompt opened. The track case unlocks currentLocationSelected, so SetCurrentLocationId must
	/// have run first; any other indSelected only refreshes the cash label.
	/// </summary>
	private void BuyUpdateItem(){
		switch (indSelected) {
		case 1://lokasyon
			totalMoney -= landLocationMoney;
			PlayerPrefs.SetInt ("totalMoney", totalMoney);
			PlayerPrefs.SetInt ("locationIsLocked" + currentLocationSelected, 0);//0 açık 1 kilitli
			SetLocationIsLocked ();
			break;
		case 2://araba
			totalMoney -= PlayerPrefs.GetInt ("carPrice" + currentCarSelected);
			PlayerPrefs.SetInt ("totalMoney", totalMoney);
			PlayerPrefs.SetInt ("isLocked" + currentCarSelected, 0);//0 açık 1 kilitli
			SetUstPanelVal (currentCarSelected);
			break;
		}
		allLabels [1].text = totalMoney.ToString ();

	}
	/// <summary>
	/// Adds to the stored balance rather than the cached field, then reloads the field from prefs;
	/// a negative amount subtracts. Stored 300 plus 200 gives 500.
	/// </summary>
	public void ParaEkle(int para){
		int cash = PlayerPrefs.GetInt ("totalMoney");
		cash += para;
		PlayerPrefs.SetInt ("totalMoney", cash);
		allLabels [1].text = cash.ToString ();
		totalMoney = PlayerPrefs.GetInt ("totalMoney");
	}
	private	void SetCurrentLocationId(int id){//seçilen lokasyon idsi atanıyor
		currentLocationSelected = id;
	}

	/// <summary>
	/// Each stat upgrade raises the stat, charges the current price, then raises the price by 500,
	/// the shown value by 5 and the count by 1. For car 0 acceleration: 600 is charged, the next
	/// price is 1100 and the shown value goes from 10 to 15; acceleration also adds 3 to maxSpeed.
	/// </summary>
	private void UpgradeCarItems(int ind){//araba yükseltme

		switch (ind) {
		case 1:
			PlayerPrefs.SetFloat ("accSpeed" + currentCarSelected, PlayerPrefs.GetFloat ("accSpeed" + currentCarSelected) + 0.05f);
			PlayerPrefs.SetInt ("maxSpeed" + currentCarSelected, (PlayerPrefs.GetInt ("maxSpeed" + currentCarSelected) + 3));
			totalMoney -= PlayerPrefs.GetInt ("accSpeedPrice" + currentCarSelected);
			PlayerPrefs.SetInt ("totalMoney", totalMoney);
			allLabels [1].text = totalMoney.ToString ();
			PlayerPrefs.SetInt ("accSpeedPrice" + currentCarSelected, (PlayerPrefs.GetInt ("accSpeedPrice" + currentCarSelected) + 500));
			PlayerPrefs.SetFloat ("accSpeedVisVal" + currentCarSelected, PlayerPrefs.GetFloat ("accSpeedVisVal" + currentCarSelected) + 5);
			PlayerPrefs.SetInt ("accSpeedPriceCount" + currentCarSelected, PlayerPrefs.GetInt ("accSpeedPriceCount" + currentCarSelected) + 1);
			UstPanelCarUpgrade ();
			PlaySound (1);
			break;
		case 2:
			PlayerPrefs.SetFloat ("horSpeedX" + currentCarSelected, PlayerPrefs.GetFloat ("horSpeedX" + currentCarSelected) + 1.2f);
			totalMoney -= PlayerPrefs.GetInt ("horSpeedXPrice" + currentCarSelected);
			PlayerPrefs.SetInt ("totalMoney", totalMoney);
			allLabels [1].text = totalMoney.ToString ();
			PlayerPrefs.SetInt ("horSpeedXPrice" + currentCarSelected, (PlayerPrefs.GetInt ("horSpeedXPrice" + currentCarSelected) + 500));
			PlayerPrefs.SetFloat ("horSpeedXVisVal" + currentCarSelected, PlayerPrefs.GetFloat ("horSpeedXVisVal" + currentCarSelected) + 5);
			PlayerPrefs.SetInt ("horSpeedXPriceCount" + currentCarSelected, PlayerPrefs.GetInt ("horSpeedXPriceCount" + currentCarSelected) + 1);
			UstPanelCarUpgrade ();
			PlaySound (1);
			break;
		case 3:
			PlayerPrefs.SetFloat ("breakSpeed" + currentCarSelected, PlayerPrefs.GetFloat ("breakSpeed" + currentCarSelected) + 1f);
			totalMoney -= PlayerPrefs.GetInt ("breakSpeedPrice" + currentCarSelected);
			PlayerPrefs.SetInt ("totalMoney", totalMoney);
			allLabels [1].text = totalMoney.ToString ();
			PlayerPrefs.SetInt ("breakSpeedPrice" + currentCarSelected, (PlayerPrefs.GetInt ("breakSpeedPrice" + currentCarSelected) + 500));
			PlayerPrefs.SetFloat ("breakSpeedVisVal" + currentCarSelected, PlayerPrefs.GetFloat ("breakSpeedVisVal" + currentCarSelected) + 5);
			PlayerPrefs.SetInt ("breakSpeedPriceCount" + currentCarSelected, PlayerPrefs.GetInt ("breakSpeedPriceCount" + currentCarSelected) + 1);
			UstPanelCarUpgrade ();
			PlaySound (1);
			break;

		}
	}
	/// <summary>
	/// Allows an upgrade while the stat's count is below 5, charging with no confirm step; short of
	/// cash shows the shortfall, and at 5 the button is disabled and labelled "Max".
	/// </summary>
	private void CheckUpgradeCarItems(int ind){//araba geliştirme paramız var mı
		switch (ind) {
		case 1://acc Speed
			if (PlayerPrefs.GetInt ("accSpeedPriceCount" + currentCarSelected) < 5) {
				int val = PlayerPrefs.GetInt ("accSpeedPrice" + currentCarSelected);
				if (CheckEnoughMoney (val)) {
					myPanelAnimController.SetAnim (20);
					UpgradeCarItems (1);
				} else {
					DisplayMessageStillNeed (val - totalMoney);
					myPanelAnimController.SetAnim (14);
				}
			} else {
				btnUpgrade[0].isEnabled=false;
				lblUpgradeBtnText[0].text="Max";
			}
			break;
		case 2://hor SpeedX
			if (PlayerPrefs.GetInt ("horSpeedXPriceCount" + currentCarSelected) < 5) {
				int val = PlayerPrefs.GetInt ("horSpeedXPrice" + currentCarSelected);
				if (CheckEnoughMoney (val)) {
					myPanelAnimController.SetAnim (20);
					UpgradeCarItems (2);
				} else {
					DisplayMessageStillNeed (val - totalMoney);
					myPanelAnimController.SetAnim (14);
				}
			} else {
				btnUpgrade[1].isEnabled=false;
				lblUpgradeBtnText[1].text="Max";
			}
			break;
		case 3://break Speed
			if (PlayerPrefs.GetInt ("breakSpeedPriceCount" + currentCarSelected) < 5) {
				int val = PlayerPrefs.GetInt ("breakSpeedPrice" + currentCarSelected);
				if (CheckEnoughMoney (val)) {
					myPanelAnimController.SetAnim (20);
					UpgradeCarItems (3);
				} else {
					DisplayMessageStillNeed (val - totalMoney);
					myPanelAnimController.SetAnim (14);
				} 
			}else {
				btnUpgrade[2].isEnabled=false;
				lblUpgradeBtnText[2].text="Max";
			}
			break;

		}
	}

	/// <summary>
	/// Fills the shortfall label; callers pass price minus balance, which is always positive on
	/// those paths.
	/// </summary>
	private void DisplayMessageStillNeed(int val){ // paranız bulunmamaktadır uyarısı
		allLabels [5].text = "You Still Need " + val + " Cash";
	}

	//upgrade panel
	private void CheckCarBuyMoney(int ind){
		int val;
		// Only index 1 (a car) is handled: the price comes from "carPrice" plus the current car,
		// and enough cash opens the confirm prompt with indSelected set to 2.
		if (ind == 1) {//car
			val = PlayerPrefs.GetInt ("carPrice" + currentCarSelected);
			if (CheckEnoughMoney (val)) {
				myPanelAnimController.SetAnim (17);
				allLabels [6].text = "Are you sure want to buy this car ?";
				allLabels [7].text = val.ToString ();
				indSelected = 2;
			} else {
				DisplayMessageStillNeed (val - totalMoney);
				myPanelAnimController.SetAnim (14);
			}
		}
	}

	/// <summary>
	/// The loop covers one location: i = 0 reads "locationIsLocked1", where 1 means locked and
	/// disables the button.
	/// </summary>
	private	void SetLocationIsLocked(){//lokasyon kilitliğini ayarlıyor
		for (int i = 0; i < 1; i++) {//lokasyon sayısı
			if (PlayerPrefs.GetInt ("locationIsLocked" + (i + 1)) == 1) {
				locationSelectBtn [i].isEnabled = false;
				lockedObj[i].SetActive(true);
			} else {
				locationSelectBtn [i].isEnabled = true;
				lockedObj[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// 1 shows Kmh and Tilt; a missing key reads as 0 and shows Mph and Touch.
	/// </summary>
	private void SetOptionsKmhTouch(){
		if (PlayerPrefs.GetInt ("isKmh") == 1) {
			lblKmhMhp.text = "Kmh";
		} else {
			lblKmhMhp.text = "Mph";
		}
		if (PlayerPrefs.GetInt ("InputType") == 1) {
			lblControlType.text = "Tilt";
		} else {
			lblControlType.text = "Touch";
		}
	}

	//high score başlangıcı
	void CallLeader(){
		#region leaderboardcode
		// Scores load asynchronously and the callback writes the labels later. A rank of −1 means
		// the local user has no score, so rank and own score show "-", replacing the stored high
		// score in allLabels[2].
		ILeaderboard leaderboard = Social.CreateLeaderboard ();
		leaderboard.id = "com.melderex.cubixcityracerOneWay";
		leaderboard.LoadScores(result => {
			if(leaderboard.scores.Length>0){
				allLabels[2].text=leaderboard.localUserScore.formattedValue;
				allLabels[18].text=leaderboard.scores[0].formattedValue;
				allLabels[20].text=leaderboard.localUserScore.rank.ToString();
				if(leaderboard.localUserScore.rank==-1){
					allLabels[20].text="-";
					allLabels[2].text="-";
				}
			}else{
				if(leaderboard.localUserScore.rank==-1){
					allLabels[20].text="-";
					allLabels[2].text="-";
				}
			}
		});
		#endregion  leaderboardCode
	}
	//high score bitiş

	private void SetAnimCarsScale(int val){//araçları ölçekliyor
		// val is an offset added to the current index. Going from 1 with +1 reaches case 2: tweens
		// 1 and 3 play forward, 2 in reverse, and the right button shows. An index outside 0–5
		// matches no case and only the panel refresh runs.
		currentCarSelected = currentCarSelected + val;
		switch (currentCarSelected) {
		case 0:
			rightLeftButton[0].SetActive (false);
			tweenAllCars [0].PlayReverse ();
			tweenAllCars [1].PlayForward ();
			break;
		case 1:
			rightLeftButton[0].SetActive (true);
			tweenAllCars [0].PlayForward ();
			tweenAllCars [1].PlayReverse ();
			tweenAllCars [2].PlayForward ();
			break;
		case 2:
			tweenAllCars [1].PlayForward ();
			tweenAllCars [2].PlayReverse ();
			tweenAllCars [3].PlayForward ();
			rightLeftButton[1].SetActive(true);
			break;
		case 3:
			tweenAllCars [2].PlayForward ();
			tweenAllCars [3].PlayReverse ();
			tweenAllCars [4].PlayForward ();
			break;
		case 4:
			rightLeftButton[1].SetActive(false);
			tweenAllCars [3].PlayForward ();
			tweenAllCars [4].PlayReverse ();
			tweenAllCars [5].PlayForward ();
			rightLeftButton[1].SetActive(true);
			break;
		case 5:
			rightLeftButton[1].SetActive(false);
			tweenAllCars [5].PlayReverse ();
			tweenAllCars [4].PlayForward ();
			break;
		}
		SetUstPanelVal (currentCarSelected);
	}
	/// <summary>
	/// val is used only for the lock test; UstPanelCarUpgrade reads currentCarSelected, so both
	/// should be the same car. 0 means unlocked.
	/// </summary>
	private void SetUstPanelVal(int val){ //üst paneli araç editliyor
		UstPanelCarUpgrade ();
		if (PlayerPrefs.GetInt ("isLocked" + val) == 0) {
			updCarsBtn [0].isEnabled = true;
			sptiteLock.SetActive (false);
			btnNext.isEnabled=true;
		} else {
			updCarsBtn [0].isEnabled = false;
			sptiteLock.SetActive (true);
			btnNext.isEnabled=false;
		}
	}
	private void LocedCancelPanel(){
		sptiteLock.SetActive (false);
	}
	/// <summary>
	/// Stores the browsed index under "currentSelectedCar".
	/// </summary>
	private void SetSelectedCar(){//araç seçilince
		PlayerPrefs.SetInt ("currentSelectedCar", currentCarSelected);
	}
	////////////////oyun giriş//////////////////
	//startscene

	private void SetLocation(int val){
		PlayerPrefs.SetInt ("currentSelectedLocation", val);
	}
	private void SetGameMode(int val){//oyun modu
		PlayerPrefs.SetInt ("currentGameMode", val);
	}
	//optionsmenu***********
	private void SetSound(){
		// Flips the flag, the checkbox and the pref together so all three stay aligned with the
		// value Start reads.
		if (soundOn) {//******ayarlar ekranı
			uICheckboxSound.value=false;
			soundOn = false;
			PlayerPrefs.SetInt ("soundOn", 0);
		} else {
			uICheckboxSound.value=true;
			soundOn = true;
			PlayerPrefs.SetInt ("soundOn", 1);
		}
	}
	private void SetMusic(){
		if (musicOn) {
			uICheckboxMusic.value=false;
			musicOn = false;
			PlayerPrefs.SetInt ("musicOn", 0);
		} else {
			uICheckboxMusic.value=true;
			musicOn = true;
			PlayerPrefs.SetInt ("musicOn", 1);
		}
	}
	/// <summary>
	/// Plays only while sound is on; id indexes the sounds array directly.
	/// </summary>
	private	void PlaySound(int id){//0 main   1 click   2 crash
		if (soundOn == true) {
			sounds [id].Play ();
		}
	}

	/// <summary>
	/// Loads the scene named "level"; it has to be in the build's scene list for the load to
	/// succeed.
	/// </summary>
	public void LoadLevel(){//levele geçiş
		UnityEngine.SceneManagement.SceneManager.LoadScene("level");

	}
	#region Options

	/// <summary>
	/// Toggles between 1 and 0; a missing key reads as 0, so the first press sets Kmh.
	/// </summary>
	private void ChangeKmhOrMph(){
		if (PlayerPrefs.GetInt ("isKmh") == 1) {
			PlayerPrefs.SetInt ("isKmh", 0);
			lblKmhMhp.text="Mph";
		} else {
			PlayerPrefs.SetInt ("isKmh", 1);
			lblKmhMhp.text="Kmh";
		}
	}
	private void SetAccOrInputTouch(){
		if (PlayerPrefs.GetInt ("InputType") == 1) {
			PlayerPrefs.SetInt ("InputType", 0);
			lblControlType.text="Touch";
		} else {
			PlayerPrefs.SetInt ("InputType", 1);
			lblControlType.text="Tilt";
		}
	}

	/// <summary>
	/// Opens a store page through the platform's URL handler.
	/// </summary>
	private void MoreGames(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Melderex+Game+Studio");
	}
	#endregion
	/// <summary>
	/// Writes price labels 8–10 only below the cap; at the cap UstPanelCarUpgrade has already set
	/// them to "---".
	/// </summary>
	private void InitUpglblVal(){//upgradelabel
		if (PlayerPrefs.GetInt ("accSpeedPriceCount" + currentCarSelected) < 5) {
			allLabels [8].text = PlayerPrefs.GetInt ("accSpeedPrice" + currentCarSelected).ToString ();
		}
		if (PlayerPrefs.GetInt ("horSpeedXPriceCount" + currentCarSelected) < 5) {
			allLabels [9].text = PlayerPrefs.GetInt ("horSpeedXPrice" + currentCarSelected).ToString ();
		}
		if (PlayerPrefs.GetInt ("breakSpeedPriceCount" + currentCarSelected) < 5) {
			allLabels [10].text = PlayerPrefs.GetInt ("breakSpeedPrice" + currentCarSelected).ToString ();
		}
	}
	/// <summary>
	/// Refreshes the upper panel for currentCarSelected. Under the cap a stat shows its price and
	/// an enabled button; at 5 it shows "Max".
	/// </summary>
	private void UstPanelCarUpgrade(){//ust paneldeki upgrade
		if (PlayerPrefs.GetInt ("accSpeedPriceCount" + currentCarSelected) < 5) {
			allLabels [11].text = PlayerPrefs.GetInt ("accSpeedPrice" + currentCarSelected).ToString ();
			btnUpgrade[0].isEnabled=true;
			lblUpgradeBtnText[0].text="Upgrade";
			barMoney[0].SetActive(true);
		} else {
			btnUpgrade[0].isEnabled=false;
			allLabels [11].text="Max";
			lblUpgradeBtnText[0].text="Max";
			allLabels [8].text ="---";
			barMoney[0].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("horSpeedXPriceCount" + currentCarSelected) < 5) {
			allLabels [12].text = PlayerPrefs.GetInt ("horSpeedXPrice" + currentCarSelected).ToString ();
			btnUpgrade[1].isEnabled=true;
			lblUpgradeBtnText[1].text="Upgrade";
			barMoney[1].SetActive(true);
		} else {
			btnUpgrade[1].isEnabled=false;
			allLabels [12].text="Max";
			lblUpgradeBtnText[1].text="Max";
			allLabels [9].text ="---";
			barMoney[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("breakSpeedPriceCount" + currentCarSelected) < 5) {
			allLabels [13].text = PlayerPrefs.GetInt ("breakSpeedPrice" + currentCarSelected).ToString ();
			btnUpgrade[2].isEnabled=true;
			lblUpgradeBtnText[2].text="Upgrade";
			barMoney[2].SetActive(true);
		} else {
			btnUpgrade[2].isEnabled=false;
			allLabels [13].text="Max";
			lblUpgradeBtnText[2].text="Max";
			allLabels [10].text ="---";
			barMoney[2].SetActive(false);
		}
		float accVis = PlayerPrefs.GetFloat ("accSpeedVisVal" + currentCarSelected);
		float horVis = PlayerPrefs.GetFloat ("horSpeedXVisVal" + currentCarSelected);
		float breakVis = PlayerPrefs.GetFloat ("breakSpeedVisVal" + currentCarSelected);
		allLabels [14].text =accVis.ToString();
		allLabels [15].text =horVis.ToString();
		allLabels [16].text =breakVis.ToString();
		ustPanelBar[0].value = accVis / 100;
		ustPanelBar[1].value = horVis / 100;
		ustPanelBar[2].value = breakVis / 100;
		// Because each upgrade adds 5 to the shown value, the border stays fixed: car 0
		// acceleration at count 0 gives (10 + 25)/100 = 0.35, and at count 1 gives (15 + 20)/100 =
		// 0.35.
		ustPanelBarMaxBorder [0].value = (accVis+(5*(5-PlayerPrefs.GetInt ("accSpeedPriceCount" + currentCarSelected))))/100;
		ustPanelBarMaxBorder [1].value = (horVis+(5*(5-PlayerPrefs.GetInt ("horSpeedXPriceCount" + currentCarSelected))))/100;
		ustPanelBarMaxBorder [2].value = (breakVis+(5*(5-PlayerPrefs.GetInt ("breakSpeedPriceCount" + currentCarSelected))))/100;
		if (PlayerPrefs.GetInt ("isLocked" + currentCarSelected) == 1) {
			tweenScale.PlayForward ();
		} else {
			tweenScale.PlayReverse (); 
		}
		// Car price label is refreshed for unlocked cars too; car 0 shows 0.
		allLabels [0].text = PlayerPrefs.GetInt ("carPrice" + currentCarSelected).ToString ();
	}
	/// <summary>
	/// Same leaderboard view as MyScore.
	/// </summary>
	private void GameCenterShow(){
		Social.ShowLeaderboardUI ();
	}
	/// <summary>
	/// "countAds" marks first launch: once it exists nothing here runs again, so changed defaults
	/// reach only fresh installs. Track 1 starts locked, and cars 0–5 each get price, maxSpeed,
	/// lock flag, three stats, three upgrade prices, three shown values and three counts.
	/// </summary>
	private void SetPlayerPref(){
		if (!PlayerPrefs.HasKey ("countAds")) {
			PlayerPrefs.SetInt ("isKmh", 1);
			PlayerPrefs.SetInt ("InputType", 1);
			PlayerPrefs.SetFloat ("highScore1", 0);
			PlayerPrefs.SetFloat ("highScore2", 0);
			PlayerPrefs.SetInt ("musicOn", 1);
			PlayerPrefs.SetInt ("soundOn", 1);
			PlayerPrefs.SetInt ("countAds", 0);
			PlayerPrefs.SetInt ("totalMoney", 0);
			PlayerPrefs.SetInt ("countAds", 0);
			PlayerPrefs.SetInt ("currentSelectedCar", 0);
			PlayerPrefs.SetInt ("currentSelectedLocation", 1);
			PlayerPrefs.SetInt ("currentGameMode", 1);
			PlayerPrefs.SetInt ("locationIsLocked1", 1);
			//ilk araba
			PlayerPrefs.SetInt ("carPrice0",0);
			// Car 0 is free and unlocked; every other car starts locked (1).
			PlayerPrefs.SetInt ("maxSpeed0",50);
			PlayerPrefs.SetInt ("isLocked0", 0);//0 açık 1 kilitli
			PlayerPrefs.SetFloat ("accSpeed0", 0.30f);
			PlayerPrefs.SetFloat ("horSpeedX0",40f );
			PlayerPrefs.SetFloat ("breakSpeed0",15f);

			PlayerPrefs.SetInt ("accSpeedPrice0", 600);
			PlayerPrefs.SetInt ("horSpeedXPrice0", 550);
			PlayerPrefs.SetInt ("breakSpeedPrice0", 400);

			PlayerPrefs.SetFloat ("accSpeedVisVal0", 10f);
			PlayerPrefs.SetFloat ("horSpeedXVisVal0", 7.0f);
			PlayerPrefs.SetFloat ("breakSpeedVisVal0", 12.0f);

			PlayerPrefs.SetInt ("accSpeedPriceCount0", 0);
			PlayerPrefs.SetInt ("horSpeedXPriceCount0", 0);
			PlayerPrefs.SetInt ("breakSpeedPriceCount0", 0);
			//ikinci araab
			PlayerPrefs.SetInt ("carPrice1",2000);
			PlayerPrefs.SetInt ("maxSpeed1",60);
			PlayerPrefs.SetInt ("isLocked1", 1);//0 açık 1 kilitli
			PlayerPrefs.SetFloat ("accSpeed1", 0.50f);
			PlayerPrefs.SetFloat ("horSpeedX1",42f );
			PlayerPrefs.SetFloat ("breakSpeed1",25f);

			PlayerPrefs.SetInt ("accSpeedPrice1", 800);
			PlayerPrefs.SetInt ("horSpeedXPrice1", 850);
			PlayerPrefs.SetInt ("breakSpeedPrice1", 750);

			PlayerPrefs.SetFloat ("accSpeedVisVal1", 15.0f);
			PlayerPrefs.SetFloat ("horSpeedXVisVal1", 10.0f);
			PlayerPrefs.SetFloat ("breakSpeedVisVal1", 17.0f);

			PlayerPrefs.SetInt ("accSpeedPriceCount1", 0);
			PlayerPrefs.SetInt ("horSpeedXPriceCount1", 0);
			PlayerPrefs.SetInt ("breakSpeedPriceCount1", 0);
			//ücüncü araba
			PlayerPrefs.SetInt ("carPrice2", 4000);
			PlayerPrefs.SetInt ("maxSpeed2",80);
			PlayerPrefs.SetInt ("isLocked2", 1);//0 açık 1 kilitli
			PlayerPrefs.SetFloat ("accSpeed2",0.65f);
			PlayerPrefs.SetFloat ("horSpeedX2",48.0f );
			PlayerPrefs.SetFloat ("breakSpeed2",20f);

			PlayerPrefs.SetInt ("accSpeedPrice2", 800);
			PlayerPrefs.SetInt ("horSpeedXPrice2", 850);
			PlayerPrefs.SetInt ("breakSpeedPrice2", 750);

			PlayerPrefs.SetFloat ("accSpeedVisVal2", 18f);
			PlayerPrefs.SetFloat ("horSpeedXVisVal2", 15.0f);
			PlayerPrefs.SetFloat ("breakSpeedVisVal2", 15.0f);

			PlayerPrefs.SetInt ("accSpeedPriceCount2",0);
			PlayerPrefs.SetInt ("horSpeedXPriceCount2", 0);
			PlayerPrefs.SetInt ("breakSpeedPriceCount2", 0);

			//dördünce araba
			PlayerPrefs.SetInt ("carPrice3", 8000);
			PlayerPrefs.SetInt ("maxSpeed3", 100);
			PlayerPrefs.SetInt ("isLocked3", 1);//0 açık 1 kilitli
			PlayerPrefs.SetFloat ("accSpeed3", 1.00f);
			PlayerPrefs.SetFloat ("horSpeedX3",52.0f );
			PlayerPrefs.SetFloat ("breakSpeed3",30f);
			PlayerPrefs.SetInt ("accSpeedPrice3", 900);
			PlayerPrefs.SetInt ("horSpeedXPrice3", 950);
			PlayerPrefs.SetInt ("breakSpeedPrice3", 850);

			PlayerPrefs.SetFloat ("accSpeedVisVal3", 30.0f);
			PlayerPrefs.SetFloat ("horSpeedXVisVal3", 21.0f);
			PlayerPrefs.SetFloat ("breakSpeedVisVal3", 20.0f);

			PlayerPrefs.SetInt ("accSpeedPriceCount3",0);
			PlayerPrefs.SetInt ("horSpeedXPriceCount3", 0);
			PlayerPrefs.SetInt ("breakSpeedPriceCount3", 0);

			//besinci araba
			PlayerPrefs.SetInt ("carPrice4", 6000);
			PlayerPrefs.SetInt ("maxSpeed4", 60);
			PlayerPrefs.SetInt ("isLocked4", 1);//0 açık 1 kilitli
			PlayerPrefs.SetFloat ("accSpeed4", 0.75f);
			PlayerPrefs.SetFloat ("horSpeedX4",38.0f );
			PlayerPrefs.SetFloat ("breakSpeed4",35f);
			PlayerPrefs.SetInt ("accSpeedPrice4", 600);
			PlayerPrefs.SetInt ("horSpeedXPrice4", 650);
			PlayerPrefs.SetInt ("breakSpeedPrice4", 550);

			PlayerPrefs.SetFloat ("accSpeedVisVal4", 24.0f);
			PlayerPrefs.SetFloat ("horSpeedXVisVal4", 5.0f);
			PlayerPrefs.SetFloat ("breakSpeedVisVal4", 25.0f);

			PlayerPrefs.SetInt ("accSpeedPriceCount4", 0);
			PlayerPrefs.SetInt ("horSpeedXPriceCount4", 0);
			PlayerPrefs.SetInt ("breakSpeedPriceCount4", 0);

			//6 araba
			PlayerPrefs.SetInt ("carPrice5", 5500);
			PlayerPrefs.SetInt ("maxSpeed5", 90);
			PlayerPrefs.SetInt ("isLocked5", 1);//0 açık 1 kilitli
			PlayerPrefs.SetFloat ("accSpeed5", 0.80f);
			PlayerPrefs.SetFloat ("horSpeedX5",40f);
			PlayerPrefs.SetFloat ("breakSpeed5",33f);

			PlayerPrefs.SetInt ("accSpeedPrice5", 600);
			PlayerPrefs.SetInt ("horSpeedXPrice5", 650);
			PlayerPrefs.SetInt ("breakSpeedPrice5", 550);

			PlayerPrefs.SetFloat ("accSpeedVisVal5", 27.0f);
			PlayerPrefs.SetFloat ("horSpeedXVisVal5", 7.0f);
			PlayerPrefs.SetFloat ("breakSpeedVisVal5", 22.0f);
			PlayerPrefs.SetInt ("accSpeedPriceCount5",0);
			PlayerPrefs.SetInt ("horSpeedXPriceCount5", 0);
			PlayerPrefs.SetInt ("breakSpeedPriceCount5", 0);
		}
	}
}
