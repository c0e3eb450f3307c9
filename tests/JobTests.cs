// The jobs of ../shared/JOBS.md, each played through the example's scene and commands as a player plays them, then the rules they rest on.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives the whole example through Program's commands and then reads the scene objects
/// and saved preferences it left behind.
/// </summary>
public class JobTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test. PlayerPrefs is
	/// one static dictionary, so without this clearing, coins and levels saved by one test would
	/// carry into the next.
	/// </summary>
	public JobTests() {
		PlayerPrefs.DeleteAll();
	}

	// What the example printed for the command's frame.
	static string Do(string command) {
		// The writer stays set as the console output after the call, so each Do captures only what
		// its own command printed.
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		// "start" goes to Program.Start, and every other text goes to Program.Command as it
		// stands.
		if (command == "start") Program.Start(); else Program.Command(command);
		return printed.ToString();
	}

	// Clicks the middle of the rect that the last frame drew for that button.
	static string Click(string button) {
		// GUI.drawn holds only the last frame's draws, because GUI.Begin clears it. Last throws if
		// that frame drew no such button, so a click on a button that is not shown fails the test.
		// For a rect (10, 20, 100, 40) the click lands at (60, 40).
		Rect r = GUI.drawn.Last(d => d.control == "button" && d.text == button).rect;
		// The invariant culture keeps the decimal point a dot, whatever the machine's locale.
		return Do(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", r.x + r.width / 2, r.y + r.height / 2));
	}

	/// <summary>
	/// The coins are saved before start so that the garage reads them back as it opens.
	/// </summary>
	static string StartWith(float coins) {
		PlayerPrefs.SetFloat("coins", coins);
		return Do("start");
	}

	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects, such as the closed portal or the
	/// unused wheel sets.
	/// </summary>
	static GameObject Object(string name) { return FrameLoop.objects.FirstOrDefault(o => o.name == name); }
	static menugarage Garage { get { return Object("garage").GetComponent<menugarage>(); } }
	static CarControllerV2 Car { get { return Object("car01").GetComponent<CarControllerV2>(); } }

	[Fact]
	public void GarageOpensOnStart() {
		PlayerPrefs.SetFloat("EngineLVL", 2);
		PlayerPrefs.SetFloat("TransLVL", 1);
		PlayerPrefs.SetFloat("WheelLVL", 1);
		PlayerPrefs.SetFloat("ColorLVL", 1);
		string frame = StartWith(4);
		// Four saved coins and the saved levels are read back into the static coins and the
		// garage's level fields.
		Assert.Equal(new[] { 4f, 2, 1, 1, 1 }, new[] { menugarage.coins, Garage.EngineLvl, Garage.TransLvl, Garage.WheelLvl, Garage.ColorLvl });
		// Each label is matched by its text and only the start of its rect, so only the leading
		// coordinates are pinned.
		foreach (string line in new[] { "label upline (0, 0, 800, 60)", "label 4 (363.6, 10, 100, 40)", "button buycoins", "button backtogame", "button engine_but", "label 3 (88, 9", "label 2 (133, 80",
			"button trans_but", "label 2 (88, 123.1", "label 1 (133, 192", "button wheel_but", "label 2 (88, 240", "label 1 (133, 307.7", "button color_but", "label 1 (88, 355.6" })
			Assert.Contains(line, frame);
		// While the garage is open, driving, mobile control and evacuation are all off.
		Assert.False(Car.canControl || Car.mobileController || Object("car01").GetComponent<evacuation>().evac || Garage.mobileControl.active);
		Assert.Same(Garage.cargarage, Object("camera").GetComponent<CamManager>().target);
	}

	[Fact]
	public void EngineUpgradeSetsTheTorque() {
		StartWith(6);
		// Six coins buy exactly three engine levels: the saved coins end at 0.
		foreach (float level in new[] { 1f, 2, 3 }) {
			Click("engine_but");
			Assert.Equal(level, PlayerPrefs.GetFloat("EngineLVL"));
		}
		Assert.Equal(250, Car.EngineTorque);
		Assert.Equal(0, PlayerPrefs.GetFloat("coins"));
	}

	[Fact]
	public void TopLevelsBuyNothingMore() {
		PlayerPrefs.SetFloat("EngineLVL", 3);
		PlayerPrefs.SetFloat("TransLVL", 3);
		PlayerPrefs.SetFloat("WheelLVL", 2);
		StartWith(5);
		foreach (string button in new[] { "engine_but", "trans_but", "wheel_but" }) Click(button);
		// At these top levels, the clicks take no coins and raise no shortage prompt.
		Assert.DoesNotContain("недостаточно", Do("wait 0"));
		Assert.Equal(new[] { 5f, 3, 3, 2 }, new[] { menugarage.coins, Garage.EngineLvl, Garage.TransLvl, Garage.WheelLvl });
	}

	[Fact]
	public void TransmissionUpgradeSetsTheMaxSpeed() {
		StartWith(1);
		Click("trans_but");
		// One coin buys transmission level 1, which sets max speed to 80. The coin is gone from
		// the static and from the saved value at once.
		Assert.Equal(new[] { 1f, 80, 0, 0 }, new[] { PlayerPrefs.GetFloat("TransLVL"), Car.maxSpeed, menugarage.coins, PlayerPrefs.GetFloat("coins") });
	}

	[Fact]
	public void WheelsUpgradeFitsEachSetInTurn() {
		StartWith(3);
		foreach (int set in new[] { 1, 2 }) {
			Click("wheel_but");
			Assert.Equal(set, PlayerPrefs.GetFloat("WheelLVL"));
			// Wheel set n points the car's four wheel transforms at the objects wheelsnFL,
			// wheelsnFR, wheelsnRL and wheelsnRR.
			Assert.Equal(new[] { "wheels" + set + "FL", "wheels" + set + "FR", "wheels" + set + "RL", "wheels" + set + "RR" },
				new[] { Car.FrontLeftWheelT.name, Car.FrontRightWheelT.name, Car.RearLeftWheelT.name, Car.RearRightWheelT.name });
			// Only the bought set is active, both on the car and in the garage.
			foreach (int other in new[] { 0, 1, 2 })
				Assert.Equal(other == set, Object("wheels" + other).active && Object("wheels" + other + "garage").active);
		}
		Assert.Equal(0, menugarage.coins);
	}

	[Fact]
	public void RepaintGivesTheCarANewColour() {
		StartWith(1);
		// The colour is copied before the click so that the repaint can be seen as a change.
		Color before = Garage.car01mat.color;
		Click("color_but");
		Assert.NotEqual(before, Garage.car01mat.color);
		Assert.Equal(0, PlayerPrefs.GetFloat("coins"));
	}

	[Fact]
	public void PurchasesWithoutTheCoinsOfferMore() {
		// With no coins, each purchase shows the prompt and changes nothing, and "Нет" closes it
		// before the next button.
		StartWith(0);
		Color colour = Garage.car01mat.color;
		foreach (string button in new[] { "engine_but", "trans_but", "wheel_but", "color_but" }) {
			Click(button);
			Assert.Contains("label недостаточно запчастей, хотите больше?", Do("wait 0"));
			Click("Нет");
			Assert.DoesNotContain("недостаточно", Do("wait 0"));
		}
		Assert.Equal(new[] { 0f, 0, 0, 0 }, new[] { menugarage.coins, Garage.EngineLvl, Garage.TransLvl, Garage.WheelLvl });
		Assert.Equal(colour, Garage.car01mat.color);
		Click("engine_but");
		// "Да" on the prompt leads on to the free-video offer.
		Click("Да");
		Assert.Contains("label Смотреть видео. БЕСПЛАТНО", Do("wait 0"));
	}

	[Fact]
	public void VideoGivesItsReward() {
		StartWith(2);
		Click("buycoins");
		// No video has been served yet, so the offer button reads "Недоступно", and pressing it
		// shows "Попробуйте позже" without adding coins.
		string offer = Click("Недоступно");
		Assert.Contains("label Попробуйте позже", offer);
		Assert.Equal(2, menugarage.coins);
		// The "video" command makes a video ready, and the offer button changes to "СМОТРЕТЬ".
		Assert.Contains("button СМОТРЕТЬ", Do("video"));
		Click("СМОТРЕТЬ");
		// AdColony's OfferV4VC fires a successful result of currencyAmount, which is 1, so 2 coins
		// become 3 and are saved.
		Assert.Equal(3, PlayerPrefs.GetFloat("coins"));
		// A failed result adds nothing, so the count stays 3.
		AdColony.OnV4VCResult(false, "coins", 1);
		Assert.Equal(3, menugarage.coins);
		// OfferV4VC took the zone out of its ready set and reported it unavailable, so the button
		// reverts.
		Assert.Contains("button Недоступно", Do("wait 0"));
		Click("Назад");
		Assert.DoesNotContain("Смотреть видео", Do("wait 0"));
	}

	[Fact]
	public void BackToGameAndBackToTheGarage() {
		Do("start");
		string frame = Click("backtogame");
		// Leaving the garage shows an interstitial.
		Assert.Contains("interstitial shown", frame);
		// Back in the game, every control that the garage turned off is on again, and the garage
		// flag is cleared.
		Assert.True(Car.canControl && Car.mobileController && Object("car01").GetComponent<evacuation>().evac && Garage.mobileControl.active && !Garage.garage);
		Assert.Same(Object("car01"), Object("camera").GetComponent<CamManager>().target);
		// Outside the garage its top bar is not drawn. The garage button opens the garage again.
		Assert.DoesNotContain("upline", Do("wait 0"));
		Assert.Contains("label upline", Click("button_garage"));
		Assert.True(Garage.garage);
	}

	[Fact]
	public void ProgressIsReadBackByANewGarage() {
		StartWith(4);
		foreach (string button in new[] { "engine_but", "trans_but", "wheel_but" }) Click(button);
		// Zeroing the static forces the new start to take the coins from PlayerPrefs. Four coins
		// less three purchases saved 1.
		menugarage.coins = 0;
		Do("start");
		// Saved levels of 1 give 150 torque and 80 max speed when the garage is built again.
		Assert.Equal(new[] { 1f, 1, 1, 1, 150, 80 }, new[] { menugarage.coins, Garage.EngineLvl, Garage.TransLvl, Garage.WheelLvl, Car.EngineTorque, Car.maxSpeed });
		Assert.Equal("wheels1FL", Car.FrontLeftWheelT.name);
		Assert.True(Object("wheels1").active && Object("wheels1garage").active && !Object("wheels0").active && !Object("wheels0garage").active);
	}

	[Fact]
	public void CoinPickupCountsAndSaves() {
		Do("start");
		// The trailing space keeps this from matching a larger count such as 10.
		Assert.Contains("label coins: 1 ", Do("touch coin1"));
		Assert.Equal(1, PlayerPrefs.GetFloat("coins"));
		// A picked-up coin is destroyed, so Find no longer sees it.
		Assert.Null(GameObject.Find("coin1"));
	}

	[Fact]
	public void OnlyTheCarPicksUpCoinsAndCrystals() {
		Do("start");
		// The collider sits on the lamp post, not the car. SendMessage hands it to OnTriggerEnter
		// as the argument.
		Collider other = Object("stolb").AddComponent<Collider>();
		Object("coin2").SendMessage("OnTriggerEnter", other);
		Object("crystal2").SendMessage("OnTriggerEnter", other);
		Assert.Equal(new[] { 0f, 0 }, new[] { menugarage.coins, crys_portal.crystal });
		Assert.NotNull(GameObject.Find("coin2"));
		Assert.NotNull(GameObject.Find("crystal2"));
	}

	[Fact]
	public void SixCrystalsOpenThePortal() {
		Do("start");
		Assert.False(Object("portal").active);
		// Each crystal raises the count by one out of six, and the portal stays closed until the
		// sixth.
		for (int i = 1; i <= 5; i++) Assert.Contains("label crystal: " + i + "/6", Do("touch crystal" + i));
		Assert.False(Object("portal").active);
		Assert.Contains("label crystal: 6/6", Do("touch crystal6"));
		Assert.True(Object("portal").active);
		Assert.Null(GameObject.Find("crystal6"));
		// A new start sets the static crystal count back to 0 and the portal closed.
		Assert.Contains("label crystal: 0/6", Do("start"));
		Assert.False(Object("portal").active);
	}

	[Fact]
	public void PortalMessageWhileTheCarIsInside() {
		Do("start");
		// The count is set directly and a frame is run before the car reaches the portal.
		crys_portal.crystal = 6;
		Do("wait 0");
		Assert.Contains("label TO BE CONTINUED...", Do("touch portal"));
		Assert.DoesNotContain("TO BE CONTINUED", Do("leave portal"));
	}

	[Fact]
	public void EvacuationPutsTheCarBackAndReloads() {
		Assert.DoesNotContain("button_evacu", Do("start"));
		Click("backtogame");
		// A non-identity rotation makes the reset to Quaternion.identity visible.
		Object("car01").transform.localRotation = new Quaternion { x = 1 };
		Assert.Contains("interstitial shown", Click("button_evacu"));
		Assert.Equal("(1306.7, -17.5, 1801.8)", Object("car01").transform.position.ToString());
		Assert.Equal(Quaternion.identity, Object("car01").transform.localRotation);
		// The evacuation button stays hidden through 118.9 more seconds and is back 0.2 seconds
		// later.
		Assert.DoesNotContain("button_evacu", Do("wait 118.9"));
		Assert.Contains("button_evacu", Do("wait 0.2"));
	}

	[Fact]
	public void SirenToggles() {
		Do("start");
		Click("button_changemigalka");
		// The siren's state is checked one frame after each click.
		Do("wait 0");
		Assert.True(Object("sirena").active);
		Click("button_changemigalka");
		Do("wait 0");
		Assert.False(Object("sirena").active);
	}

	[Fact]
	public void LampPostFallsOnce() {
		Do("start");
		Do("touch stolb");
		// A second touch adds no second rigidbody or sound, as the Single checks on the post's
		// children show.
		Do("touch stolb");
		GameObject stolb = GameObject.Find("stolb");
		Assert.Equal(1000, stolb.rigidbody.mass);
		AudioSource sound = GameObject.Find("DestroySound1").audio;
		Assert.True(sound.isPlaying && sound.loop && sound.clip.name == "DestroySound" && sound.transform.parent == stolb.transform);
		Assert.Single(stolb.transform.GetComponentsInChildren<AudioSource>());
		Assert.Single(stolb.transform.GetComponentsInChildren<Rigidbody>());
		// Three seconds on, both the post and the sound under it are gone.
		Do("wait 3");
		Assert.Null(GameObject.Find("stolb"));
		Assert.Null(GameObject.Find("DestroySound1"));
	}

	[Fact]
	public void PlayButtonsAskForTheirLevels() {
		Do("start");
		// The play buttons ask for level 1 and the night one for level 3, through
		// Application.LoadLevel's record.
		Assert.Contains("level asked: LoadLevel(1)", Do("press play"));
		Assert.Contains("level asked: LoadLevel(3)", Do("press play_night"));
	}

	[Fact]
	public void LoadingScreensAskForTheirLevels() {
		string frame = Do("start");
		// Both loading screens ask for their levels asynchronously during the start frame.
		Assert.Contains("level asked: LoadLevelAsync(1)", frame);
		Assert.Contains("level asked: LoadLevelAsync(4)", frame);
	}

	[Fact]
	public void CombineChildrenMergesEachMaterial() {
		// A fresh scene, built without Program.Start, gets house3 with two materials under houses.
		// One frame then runs its Awake and Start.
		GameScene.Build();
		GameObject mixed = new GameObject("house3");
		mixed.transform.parent = Object("houses").transform;
		mixed.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero } };
		mixed.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(), new Material() };
		FrameLoop.Frame(0);
		MeshFilter combined = Object("houses").transform.GetComponentsInChildren<MeshFilter>().First(f => f.name == "Combined mesh");
		Assert.Equal("wall", combined.GetComponent<Renderer>().sharedMaterial.name);
		// The combined mesh holds six vertices under the single material "wall". house1 and house2
		// lose their renderers, while house3 keeps its own.
		Assert.Equal("(1, 0, 0) (2, 0, 0) (1, 2, 0) (0, 0, 5) (1, 0, 5) (0, 2, 5)", string.Join(" ", combined.mesh.vertices));
		Assert.Null(Object("house1").GetComponent<Renderer>());
		Assert.Null(Object("house2").GetComponent<Renderer>());
		Assert.NotNull(mixed.GetComponent<Renderer>());
	}

	[Fact]
	public void EditorWarningTurnsRedOnlyWhenAsked() {
		Do("start");
		Assert.Equal(Color.red, Object("warning").GetComponent<GUIText>().color);
		// A fresh scene with displayWarningText off leaves the text at the default colour after
		// its first frame.
		GameScene.Build();
		Object("warning").GetComponent<NoAdsInUnityEditorWarningLogic>().displayWarningText = false;
		FrameLoop.Frame(0);
		Assert.Equal(new Color(), Object("warning").GetComponent<GUIText>().color);
	}

	[Fact]
	public void UpgradePanelIsDrawn() {
		string frame = Do("start");
		foreach (string line in new[] { "label line (53, 0, 114, 480)", "label engine_but (72, 40", "label trans_but (72, 145.5", "label wheel_but (72, 254" })
			Assert.Contains(line, frame);
	}

	[Fact]
	public void InterstitialEventsReachTheirSubscribers() {
		Do("start");
		AdmobVNTIS_Interstitial ads = AdmobVNTIS_Interstitial._get();
		Assert.Same(Object("AdmobVNTIS").GetComponent<AdmobVNTIS_Interstitial>(), ads);
		// The private OnAdOpened delegate is read by reflection to check its subscribers: the
		// garage first, then evacuation.
		Delegate opened = (Delegate)typeof(AdmobVNTIS_Interstitial).GetField("OnAdOpened", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ads);
		Assert.Equal(new object[] { Garage, Object("car01").GetComponent<evacuation>() }, opened.GetInvocationList().Select(d => d.Target));
		string heard = "";
		ads.OnAdLoaded += () => heard += "loaded ";
		ads.OnAdOpened += () => heard += "opened ";
		ads.OnAdClosed += () => heard += "closed ";
		ads.OnAdFailedToLoad += () => heard += "failed ";
		ads.OnAdLeftApplication += () => heard += "left ";
		// Showing fires opened, closed and then loaded. The last two messages reach the
		// component's methods by name.
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
		ads.gameObject.SendMessage("adFailedToLoad", "");
		ads.gameObject.SendMessage("adLeftApplication", "");
		Assert.Equal("opened closed loaded failed left ", heard);
	}
}
