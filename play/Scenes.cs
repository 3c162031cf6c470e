/*
 * Each builder creates a scene's GameObjects through Make, adds components and fills the fields
 * that link them, so the game scripts find their labels, buttons, tweens, sounds and colliders
 * already wired. Register hands the builders to Engine under the names menu, level and inventory.
 * Interactive objects come from Tappable, which gives them a solid unit collider. Each call to
 * Sends or Anim then adds one press component that names a controller method and, where given, an
 * int. Objects made under the inactive prefabs root, and children of hidden objects, stay inactive
 * in the hierarchy until their parent is shown. Positions passed to Make are local to the parent,
 * so values under the camera count from the camera.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// What the engine's scene files would hold: the three scenes built in code, with the objects,
/// components, tags and references the scripts need. Art is left out: objects are blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Maps each scene name to the method that builds it. These are the names the tests load, as in
	/// "scene inventory".
	/// </summary>
	public static void Register()
	{
		Engine.Register("menu", Menu);
		Engine.Register("level", Level);
		Engine.Register("inventory", Inventory);
	}

	/// <summary>
	/// The public GameObject constructor already puts the object among the scene roots. Setting
	/// parent then moves it under the parent while keeping its world position. Because of that,
	/// localPosition must be set after parenting, so the given position counts from the parent.
	/// SetActive is called even when active is true.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, Vector3 position = default(Vector3), bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent;
		g.transform.localPosition = position;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// center shifts the box away from its owner's origin. This lets a trigger sit well ahead of or
	/// behind the object that carries it, such as roadAhead at z 30 or passed at z -45.
	/// </summary>
	static Collider Box(GameObject g, Vector3 size, bool trigger, Vector3 center = default(Vector3))
	{
		Collider c = g.AddComponent<Collider>();
		c.size = size;
		c.isTrigger = trigger;
		c.center = center;
		return c;
	}

	/// <summary>
	/// The label gets a child object of its own at the parent's origin. Passing active false builds
	/// it hidden, as with the level's warnings.
	/// </summary>
	static UILabel Label(string name, Transform parent, string text = "", bool active = true)
	{
		UILabel l = Make(name, parent, default(Vector3), active).AddComponent<UILabel>();
		l.text = text;
		return l;
	}

	/// <summary>An object that takes touches: it has a collider.</summary>
	static GameObject Tappable(string name, Transform parent, bool active = true)
	{
		GameObject g = Make(name, parent, default(Vector3), active);
		Box(g, Vector3.one, false);
		return g;
	}

	/// <summary>
	/// The controllers keep the UIButton itself. Sends and Anim attach to its gameObject.
	/// </summary>
	static UIButton Button(string name, Transform parent) => Tappable(name, parent).AddComponent<UIButton>();

	/// <summary>The button sends the menu a method with a value (MyMenuPress) or without (MyMenuPressNorm).</summary>
	static void Sends(GameObject button, MyMenuController menu, string method, int? val = null)
	{
		// A value chooses MyMenuPress and stores it in val; with no value, MyMenuPressNorm takes
		// only the method name. Each call adds another component, so one object can send several
		// methods, as btnNext and highScores do.
		if (val.HasValue)
		{
			MyMenuPress p = button.AddComponent<MyMenuPress>();
			p.myMenuController = menu;
			p.funcionName = method;
			p.val = val.Value;
			return;
		}
		MyMenuPressNorm n = button.AddComponent<MyMenuPressNorm>();
		n.myMenuController = menu;
		n.funcionName = method;
	}

	/// <summary>
	/// Works like Sends, but the target is the panel animation controller and a value is always
	/// given.
	/// </summary>
	static void Anim(GameObject button, MyPanelAnimController panels, string method, int val)
	{
		MyClickAnimPanelPress p = button.AddComponent<MyClickAnimPanelPress>();
		p.myPanelAnimController = panels;
		p.funcionName = method;
		p.val = val;
	}

	static void Menu()
	{
		// Every menu object hangs under this root, which is placed at y 1000.
		Transform ui = Make("ui", null, new Vector3(0f, 1000f, 0f)).transform;
		MyMenuController m = Make("menuController").AddComponent<MyMenuController>();
		MyPanelAnimController a = Make("panelAnimController").AddComponent<MyPanelAnimController>();
		m.myPanelAnimController = a;
		// The controller gets these labels as one array, so this order fixes each index: carPrice
		// is 0, money 1, and so on to rank at 20. Reordering the names shifts every index.
		string[] labels = { "carPrice", "money", "highScore1", "highScore2", "trackPrice", "message", "confirmText", "confirmPrice",
			"accPrice", "handlingPrice", "brakePrice", "accPanelPrice", "handlingPanelPrice", "brakePanelPrice",
			"accValue", "handlingValue", "brakeValue", "label17", "topScore", "label19", "rank" };
		m.allLabels = labels.Select(n => Label(n, ui)).ToArray();
		// Six car previews, car0 to car5, each with a TweenScale that ends at 0.6.
		m.tweenAllCars = Enumerable.Range(0, 6).Select(i => Make("car" + i, ui).AddComponent<TweenScale>()).ToArray();
		foreach (TweenScale t in m.tweenAllCars) t.to = new Vector3(0.6f, 0.6f, 0.6f);
		// carLeft starts inactive and carRight active. rightLeftButton lists them left first, and
		// they send -1 and 1.
		GameObject left = Tappable("carLeft", ui, false), right = Tappable("carRight", ui);
		Sends(left, m, "SetAnimCarsScale", -1);
		Sends(right, m, "SetAnimCarsScale", 1);
		m.rightLeftButton = new[] { left, right };
		// lockSprite starts hidden, and buyCar and lockCancel are its children. They therefore
		// stay inactive in the hierarchy until it is shown.
		m.sptiteLock = Make("lockSprite", ui, default(Vector3), false);
		Sends(Tappable("buyCar", m.sptiteLock.transform), m, "CheckCarBuyMoney", 1);
		Sends(Tappable("lockCancel", m.sptiteLock.transform), m, "LocedCancelPanel");
		m.tweenScale = Make("lockPanel", ui).AddComponent<TweenScale>();
		m.tweenScale.from = Vector3.zero;
		UIButton upgradeCar = Button("upgradeCar", ui);
		Sends(upgradeCar.gameObject, m, "InitUpglblVal");
		Anim(upgradeCar.gameObject, a, "SetAnim", 2);
		m.updCarsBtn = new[] { upgradeCar };
		// The three stats keep this order in every array below: index 0 is acceleration, 1
		// handling and 2 brake. The loop sends i + 1, so their upgrade buttons send 1, 2 and 3.
		string[] stats = { "acc", "handling", "brake" };
		m.btnUpgrade = stats.Select(s => Button(s + "Upgrade", ui)).ToArray();
		// Each upgrade text is a child of its own button and starts as "Upgrade".
		m.lblUpgradeBtnText = stats.Select((s, i) => Label(s + "UpgradeText", m.btnUpgrade[i].transform, "Upgrade")).ToArray();
		m.barMoney = stats.Select(s => Make(s + "Cost", ui)).ToArray();
		m.ustPanelBar = stats.Select(s => Make(s + "Bar", ui).AddComponent<UIProgressBar>()).ToArray();
		m.ustPanelBarMaxBorder = stats.Select(s => Make(s + "BarMax", ui).AddComponent<UIProgressBar>()).ToArray();
		for (int i = 0; i < 3; i++) Sends(m.btnUpgrade[i].gameObject, m, "CheckUpgradeCarItems", i + 1);
		m.btnNext = Button("btnNext", ui);
		Sends(m.btnNext.gameObject, m, "SetSelectedCar");
		Sends(m.btnNext.gameObject, m, "LoadLevel");
		m.lockedObj = new[] { Make("trackLock", ui) };
		// buyTrack is a child of trackLock, so it is inactive in the hierarchy whenever trackLock
		// is. It sends both SetCurrentLocationId and CheckLocationMoney with 1.
		GameObject buyTrack = Tappable("buyTrack", m.lockedObj[0].transform);
		Sends(buyTrack, m, "SetCurrentLocationId", 1);
		Sends(buyTrack, m, "CheckLocationMoney", 1);
		m.locationSelectBtn = new[] { Button("track1", ui) };
		Sends(m.locationSelectBtn[0].gameObject, m, "SetLocation", 1);
		Sends(Tappable("mode1", ui), m, "SetGameMode", 1);
		Sends(Tappable("mode2", ui), m, "SetGameMode", 2);
		Sends(Tappable("sound", ui), m, "SetSound");
		Sends(Tappable("music", ui), m, "SetMusic");
		Sends(Tappable("kmhMph", ui), m, "ChangeKmhOrMph");
		Sends(Tappable("tiltTouch", ui), m, "SetAccOrInputTouch");
		m.uICheckboxSound = Make("soundToggle", ui).AddComponent<UIToggle>();
		m.uICheckboxMusic = Make("musicToggle", ui).AddComponent<UIToggle>();
		m.lblKmhMhp = Label("kmhMphLabel", ui);
		m.lblControlType = Label("controlLabel", ui);
		// The rewarded button starts hidden. Unlike the other buttons it uses MyMenuClick, which
		// carries only a method name.
		m.btnRewarded = Tappable("btnRewarded", ui, false);
		MyMenuClick click = m.btnRewarded.AddComponent<MyMenuClick>();
		click.myMenuController = m;
		click.funcionName = "MyRewardAd";
		Sends(Tappable("leaderboard", ui), m, "MyScore");
		GameObject scores = Tappable("highScores", ui);
		Sends(scores, m, "CallLeader");
		Sends(scores, m, "GameCenterShow");
		Sends(Tappable("moreGames", ui), m, "MoreGames");
		Sends(Tappable("paraEkle", ui), m, "ParaEkle", 1000);
		m.btnStore = Enumerable.Range(0, 4).Select(i => Button("store" + i, ui)).ToArray();
		// Index 0 is mainSound, 1 clickSound and 2 crashSound.
		m.sounds = new[] { "mainSound", "clickSound", "crashSound" }.Select(n => Make(n, ui).AddComponent<AudioSource>()).ToArray();
		m.lblInfo = Label("info", ui);
		m.avatarImage = Make("avatar", ui).AddComponent<UITexture>();
		m.avatOrj = new Texture();
		a.tweenScale = Make("menuScale", ui).AddComponent<TweenScale>();
		a.tweenScale.to = Vector3.zero;
		// The dim background carries a UITexture on the same object and fades its alpha from 0 to
		// 0.6.
		a.tweenScaleAlphaBG = Make("dimBackground", ui).AddComponent<TweenAlpha>();
		a.tweenScaleAlphaBG.gameObject.AddComponent<UITexture>();
		a.tweenScaleAlphaBG.from = 0f;
		a.tweenScaleAlphaBG.to = 0.6f;
		// 21 panels, panel0 to panel20, each tweening to y 100.
		a.tweenPanels = Enumerable.Range(0, 21).Select(i => Make("panel" + i, ui).AddComponent<TweenPosition>()).ToArray();
		foreach (TweenPosition t in a.tweenPanels) t.to = new Vector3(0f, 100f, 0f);
		// The confirm dialog is panel 18, the message dialog panel 17.
		GameObject yes = Tappable("confirmYes", a.tweenPanels[18].transform);
		Sends(yes, m, "BuyUpdateItem");
		// Yes both buys and closes the confirm dialog with SetAnim 18, as No does. The message
		// dialog's OK sends 15.
		Anim(yes, a, "SetAnim", 18);
		Anim(Tappable("confirmNo", a.tweenPanels[18].transform), a, "SetAnim", 18);
		Anim(Tappable("messageOk", a.tweenPanels[17].transform), a, "SetAnim", 15);
		// 23 buttons, anim0 to anim22, each send SetAnim with their own number.
		for (int i = 0; i <= 22; i++) Anim(Tappable("anim" + i, ui), a, "SetAnim", i);
		Anim(Tappable("back", ui), a, "SetBack", 0);
		Anim(Tappable("noNavi", ui), a, "SetNoNavi", 8);
		Anim(Tappable("callNoNavi", ui), a, "CallNoNavi", 0);
	}

	static void Level()
	{
		Transform ui = Make("ui", null, new Vector3(0f, 1000f, 0f)).transform;
		// prefabs is inactive, so every platform, traffic car and cube made under it is inactive
		// in the hierarchy. The scripts reach these objects through arrays such as arrPlatform and
		// cubePref.
		Transform prefabs = Make("prefabs", null, default(Vector3), false).transform;
		MyGameController game = Make("game").AddComponent<MyGameController>();
		// Component.tag writes the tag of the owning GameObject.
		game.tag = "MyGameControl";
		game.frenAudioSound = Make("brakeSound", game.transform).AddComponent<AudioSource>();
		game.motorAudioSound = Make("motorSound", game.transform).AddComponent<AudioSource>();
		game.crashAudioSound = Make("crashSound", game.transform).AddComponent<AudioSource>();
		game.hornAudioSound = Make("horn", game.transform).AddComponent<AudioSource>();
		game.lblSpeed = Label("speed", ui);
		game.lblScore = Label("score", ui);
		// Four near-miss labels, nearMiss0 to nearMiss3, start hidden and empty.
		game.lblMakas = Enumerable.Range(0, 4).Select(i => Label("nearMiss" + i, ui, "", false)).ToArray();
		game.lblKarsiSerit = Label("oppositeLane", ui, "Opposite lane!", false);
		game.lblYuksekHiz = Label("highSpeed", ui, "High speed!", false);
		game.gameOverPanel = Make("gameOver", ui, default(Vector3), false);
		game.lblGameOverScore = Label("finalScore", game.gameOverPanel.transform);
		// restart uses the Click component and toMenu the Press one. Both sit under gameOver, so
		// they stay inactive in the hierarchy until the panel shows.
		MyCallFunctionLevelClick restart = Tappable("restart", game.gameOverPanel.transform).AddComponent<MyCallFunctionLevelClick>();
		restart.myGameController = game;
		restart.funcionName = "RestartLevel";
		MyCallFunctionLevelPress toMenu = Tappable("toMenu", game.gameOverPanel.transform).AddComponent<MyCallFunctionLevelPress>();
		toMenu.myGameController = game;
		toMenu.funcionName = "GoToMenu";
		game.arrPlatform = Enumerable.Range(0, 6).Select(i => Platform(i, prefabs)).ToArray();

		// The player's car faces 180 while it drives towards +z, in lane 2.
		GameObject car = Make("car", null, new Vector3(22f, 0f, 0f));
		car.tag = "MyCar";
		car.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
		car.AddComponent<Rigidbody>();
		// The car's own box is solid, not a trigger. It is 2 wide, 1.5 high and 4 long.
		Box(car, new Vector3(2f, 1.5f, 4f), false);
		MyCarController c = car.AddComponent<MyCarController>();
		// Left wheel first, then right.
		c.rotateTekerPref = new[] { Make("wheelLeft", car.transform).transform, Make("wheelRight", car.transform).transform };
		c.carMesh = Make("body", car.transform).transform;
		c.farObj = Make("brakeLight", car.transform, default(Vector3), false);
		c.lastikIzi = new[] { Make("skidLeft", car.transform, default(Vector3), false), Make("skidRight", car.transform, default(Vector3), false) };
		GameObject near = Make("nearMissZone", car.transform);
		// The near-miss trigger is 12 wide and 6 long around the car.
		Box(near, new Vector3(12f, 2f, 6f), true);
		near.AddComponent<MyColMakas>().myCarController = c;
		GameObject ahead = Make("roadAhead", car.transform);
		// A 2-unit trigger whose center lies 30 along the car's own z axis.
		Box(ahead, new Vector3(2f, 2f, 2f), true, new Vector3(0f, 0f, 30f));
		ahead.AddComponent<MyCheckPlatformCollider>().myGameController = game;
		game.myCarController = c;

		// The camera keeps x 20; the trigger far behind it takes passed platforms and traffic away.
		GameObject cam = Make("camera", null, new Vector3(20f, 5f, -4f));
		game.myCamFallow = cam.AddComponent<MyCamFallow>();
		GameObject passed = Make("passed", cam.transform);
		// The camera is not rotated, so this 200-wide trigger lies 45 behind the camera in world
		// z. With the camera 4 behind the car, that is 49 behind the car, the distance the road
		// test checks.
		Box(passed, new Vector3(200f, 50f, 2f), true, new Vector3(0f, 0f, -45f));
		passed.AddComponent<MyChechPlatformDestroy>();

		MyOtherCarGeneralContoller traffic = Make("traffic").AddComponent<MyOtherCarGeneralContoller>();
		traffic.tag = "MyOtherCarGeneral";
		traffic.myGameController = game;
		// These spawn points are children of the camera at x 20, y 5. Subtracting 20 puts them at
		// world x 11.5, 16, 22 and 28; y -5 puts them at y 0; and they stay 74 ahead of the
		// camera. Lane 2, at 22, is the player's start x.
		traffic.carSpawnPoints = new[] { 11.5f, 16f, 22f, 28f }.Select((x, i) => Make("lane" + i, cam.transform, new Vector3(x - 20f, -5f, 74f)).transform).ToArray();
		// Eight traffic cars, built by TrafficCar below.
		traffic.arrOtherCars = Enumerable.Range(0, 8).Select(i => TrafficCar(i, prefabs)).ToArray();

		MyCubeController cubes = Make("cubes").AddComponent<MyCubeController>();
		// Under the camera this gives world x 22 and y 0, 64 ahead of the camera.
		cubes.spawnPoint = Make("cubeSpawn", cam.transform, new Vector3(2f, -5f, 64f)).transform;
		cubes.cubePref = Enumerable.Range(0, 5).Select(i => Make("cube" + i, prefabs).transform).ToArray();
		foreach (Transform cube in cubes.cubePref)
		{
			// Each cube is tagged CollectCube and gets a 1.5-unit trigger box.
			cube.tag = "CollectCube";
			Box(cube.gameObject, new Vector3(1.5f, 1.5f, 1.5f), true);
		}
		game.myCubeController = cubes;

		// The steering and brake controls carry their own scripts, with no references set here.
		Tappable("left", ui).AddComponent<MyArrowLeft>();
		Tappable("right", ui).AddComponent<MyArrowRight>();
		Tappable("brake", ui).AddComponent<MyBreak>();
	}

	/// <summary>40 long from its position; the oncoming lanes, x 10 to 19, are marked KarsiSeritCol.</summary>
	static GameObject Platform(int i, Transform prefabs)
	{
		GameObject p = Make("platform" + i, prefabs);
		p.tag = "ColliderBina";
		// The box is 60 wide and 40 long. Its center at (20, 0, 20) makes it span x -10 to 50 and
		// z 0 to 40 from the platform's position.
		Box(p, new Vector3(60f, 10f, 40f), true, new Vector3(20f, 0f, 20f));
		GameObject lanes = Make("oncomingLanes", p.transform);
		lanes.tag = "KarsiSeritCol";
		// A center of 14.5 and a width of 9 give x 10 to 19.
		Box(lanes, new Vector3(9f, 10f, 40f), true, new Vector3(14.5f, 0f, 20f));
		return p;
	}

	/// <summary>Car types 0, 1 and 2 in turn; the selector trigger lies on the side the player comes from.</summary>
	static GameObject TrafficCar(int i, Transform prefabs)
	{
		GameObject car = Make("traffic" + i, prefabs);
		car.tag = "OtherCar";
		Box(car, new Vector3(2f, 1.5f, 4f), true);
		MyOtherCarController o = car.AddComponent<MyOtherCarController>();
		// i % 3 gives the eight cars the types 0, 1, 2, 0, 1, 2, 0, 1.
		o.carType = i % 3;
		// The flash object starts hidden.
		o.sellektorObj = Make("flash", car.transform, default(Vector3), false);
		GameObject selector = Make("selector", car.transform);
		// The box is 12 long with its center at -9, so it covers -15 to -3 along the car's own z.
		Box(selector, new Vector3(3f, 2f, 12f), true, new Vector3(0f, 0f, -9f));
		selector.AddComponent<MyOtherCarSellektor>().myOtherCarController = o;
		return car;
	}

	static void Inventory()
	{
		Transform ui = Make("ui", null, new Vector3(0f, 1000f, 0f)).transform;
		Transform prefabs = Make("prefabs", null, default(Vector3), false).transform;
		// slots and names are parallel arrays. Item i gets id16 i, names[i], slots[i] and a model
		// under prefabs such as SwordModel.
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body, InvBaseItem.Slot.Head };
		string[] names = { "Sword", "Shield", "Armor", "Helmet" };
		InvDatabase db = Make("database").AddComponent<InvDatabase>();
		for (int i = 0; i < 4; i++)
			db.items.Add(new InvBaseItem { id16 = i, name = names[i], slot = slots[i], attachment = Make(names[i] + "Model", prefabs) });
		GameObject character = Make("character");
		InvEquipment eq = character.AddComponent<InvEquipment>();
		// Item 9 is not in the database.
		character.AddComponent<EquipItems>().itemIDs = new[] { 0, 2, 9 };
		// There is one point per slot, named from the lower-cased slot: weaponPoint, shieldPoint,
		// bodyPoint and headPoint.
		foreach (InvBaseItem.Slot s in slots)
			Make(s.ToString().ToLower() + "Point", character.transform).AddComponent<InvAttachmentPoint>().slot = s;
		Tappable("randomItem", ui).AddComponent<EquipRandomItem>().equipment = eq;
		foreach (InvBaseItem.Slot s in slots)
		{
			// The slot objects are weaponSlot, shieldSlot, bodySlot and headSlot, each with its
			// label on the same object.
			GameObject g = Tappable(s.ToString().ToLower() + "Slot", ui);
			UIEquipmentSlot slot = g.AddComponent<UIEquipmentSlot>();
			slot.equipment = eq;
			slot.slot = s;
			slot.label = g.AddComponent<UILabel>();
		}
		UIItemStorage storage = Make("storage", ui).AddComponent<UIItemStorage>();
		// Four storage places, indices 0 to 3, one per tappable storage object below.
		storage.maxItemCount = 4;
		for (int i = 0; i < 4; i++)
		{
			GameObject g = Tappable("storage" + i, ui);
			UIStorageSlot slot = g.AddComponent<UIStorageSlot>();
			slot.storage = storage;
			slot.slot = i;
			slot.label = g.AddComponent<UILabel>();
		}
	}
}
