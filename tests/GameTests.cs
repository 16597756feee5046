/*
 * Each test builds a small scene out of the game's scripts, drives it with SendMessage,
 * Engine.Step frames and the stub plug-ins, and then checks textures, active flags, GameIDs flags
 * and the captured console text. Shared static state (the engine, testPurchases, Console output,
 * GameIDs and PlayerPrefs) is why parallel runs are off. The constructor resets the statics it can
 * before each test. The billing stub answers inside the call that asks it, so a purchase's outcome
 * can be asserted on the very next line. Alerts are answered through EtceteraAndroid.answerAlert,
 * as a tap would.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds a small scene of the real scripts and drives it as Unity would.
public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test reads only the log text written
	/// since its own constructor ran.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	/// <summary>
	/// testPurchases is static, so a product a test added would otherwise make purchases succeed in
	/// later tests too.
	/// </summary>
	public GameTests ()
	{
		Engine.Reset ();
		IABAndroid.testPurchases.Clear ();
		Console.SetOut (log);
	}

	/// <summary>
	/// Object names carry meaning here: item numbers such as "3" or "7" and tool names "1" to "5"
	/// are what the tests expect the scripts to act on.
	/// </summary>
	static GameObject Go (string name, params Type[] parts)
	{
		GameObject go = new GameObject (name);
		foreach (Type part in parts)
			go.AddComponent (part);
		return go;
	}

	static T Add<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>
	/// Steps fixed 0.02 s frames until t reaches seconds. Frames(0.02f) runs exactly one step: t =
	/// 0 runs it, then t = 0.02f stops. Frames(4.9f) runs about 245 steps.
	/// </summary>
	static void Frames (float seconds)
	{
		for (float t = 0; t < seconds; t += 0.02f)
			Engine.Step (0.02f);
	}

	/// <summary>
	/// The single frame lets ShowSparkles run once before a test clicks anything.
	/// </summary>
	GameObject Sparkles ()
	{
		GameObject particles = Go ("particles", typeof (ParticleEmitter), typeof (AudioSource));
		Add<ShowSparkles> ("sparkles").particles = particles;
		Frames (0.02f);
		return particles;
	}

	[Fact]
	public void FreeItemIsPutOnWithSparkles ()
	{
		GameObject particles = Sparkles ();
		SelectBlushes blush = Add<SelectBlushes> ("3");
		blush.blushTexture = Add<UITexture> ("blush");
		blush.blush2Texture = Add<UITexture> ("blush2");
		blush.blushTexture.gameObject.SetActive (false);

		blush.gameObject.SendMessage ("OnClick");

		Assert.True (blush.blushTexture.gameObject.activeSelf);
		Assert.Equal ("PlayOne/character/blushes/3", blush.blushTexture.mainTexture.name);
		Assert.Equal ("PlayTwo/character/blushes/3", blush.blush2Texture.mainTexture.name);
		Assert.True (particles.particleEmitter.emit);
		Assert.True (particles.audio.isPlaying);
		// One 0.02 s frame is enough for emission to stop again.
		Frames (0.02f);
		Assert.False (particles.particleEmitter.emit);
	}

	/// <summary>
	/// Each case is "folder script flag": the folder ends the pack's product id and the texture
	/// path, the script is the item class, and the flag is the GameIDs property that marks the pack
	/// as bought.
	/// </summary>
	[Theory]
	[InlineData ("bags SelectBags Bags"), InlineData ("blushes SelectBlushes Blush"), InlineData ("clothes SelectClothes Clothes")]
	[InlineData ("crowns SelectCrowns Crowns"), InlineData ("earrings SelectEarRings Earrings"), InlineData ("eyebrows SelectEyeBrows Eyebrows")]
	[InlineData ("eyelashes SelectEyeLashes Eyelashes"), InlineData ("eyelenses SelectEyeLenses Eyelenses")]
	[InlineData ("eyeshades SelectEyeShads Eyeshades"), InlineData ("glasses SelectGlasses Glasses"), InlineData ("hairs SelectHairs Hairs")]
	[InlineData ("lips SelectLips Lips"), InlineData ("nails SelectNails Nails"), InlineData ("rings SelectRings Rings")]
	[InlineData ("shoes SelectShoes Shoes")]
	public void ItemOverFiveAsksForItsPackUntilBought (string category)
	{
		// For "bags SelectBags Bags", c[0] = "bags", c[1] = "SelectBags" and c[2] = "Bags".
		string[] c = category.Split (' ');
		Sparkles ();
		Add<StoreListner> ("store");
		Type script = typeof (Store).Assembly.GetType (c [1]);
		UITexture[] textures = null;
		// The UITexture fields are found by reflection on the first call only. The ?? makes every
		// later item write into the same textures, so asserts about one item's effect read a
		// shared result.
		Func<string, GameObject> item = name => {
			GameObject go = Go (name, script);
			textures = textures ?? script.GetFields ().Where (f => f.FieldType == typeof (UITexture)).Select (f => Add<UITexture> (f.Name)).ToArray ();
			foreach (UITexture texture in textures)
				script.GetField (texture.name).SetValue (go.GetComponent<MonoBehaviour> (), texture);
			return go;
		};

		// Item 7 is above five and its pack is not owned, so a purchase is expected to be
		// requested and failed by the stub, leaving every texture empty.
		item ("7").SendMessage ("OnClick");
		Assert.Contains ("purchaseFailedEvent: com.example.emily.fashion.salon." + c [0], log.ToString ());
		Assert.All (textures, t => Assert.Null (t.mainTexture));

		// Item 5 needs no pack, so it is applied to both players' textures at once.
		item ("5").SendMessage ("OnClick");
		Assert.All (textures, t => Assert.EndsWith ("/character/" + c [0] + "/5", t.mainTexture.name));

		// Sets, for example, GameIDs.Instance.Bags = true, marking the pack as bought without
		// billing, so item 7 is then applied.
		typeof (GameIDs).GetProperty (c [2]).SetValue (GameIDs.Instance, true);
		item ("7").SendMessage ("OnClick");
		Assert.All (textures, t => Assert.EndsWith ("/character/" + c [0] + "/7", t.mainTexture.name));
	}

	[Fact]
	public void BackgroundStepsAndWrapsBothWays ()
	{
		UITexture bg = Add<UITexture> ("bg");
		BgController left = Add<BgController> ("leftBtn"), right = Add<BgController> ("rightBtn");
		left.bg = right.bg = bg;

		// The 10-click bound makes a controller that never reaches bg/10 fail the assert instead
		// of looping forever.
		for (int i = 0; i < 10 && (bg.mainTexture == null || bg.mainTexture.name != "bg/10"); i++)
			right.gameObject.SendMessage ("OnClick");
		Assert.Equal ("bg/10", bg.mainTexture.name);
		right.gameObject.SendMessage ("OnClick");
		Assert.Equal ("bg/1", bg.mainTexture.name);
		right.gameObject.SendMessage ("OnClick");
		Assert.Equal ("bg/2", bg.mainTexture.name);
		// Two left clicks go bg/2 to bg/1 and then wrap to bg/10.
		left.gameObject.SendMessage ("OnClick");
		left.gameObject.SendMessage ("OnClick");
		Assert.Equal ("bg/10", bg.mainTexture.name);
	}

	/// <summary>
	/// Fills the controller's fields by name. Scrub, mask, shampo, faceDrops and hairDrops start at
	/// alpha 0, while dirt, dots and hairDust keep 1. Only tools 1 and 3 get a ShelfBtnController,
	/// since only they bring out a stick when clicked.
	/// </summary>
	FaceWashController Spa ()
	{
		FaceWashController face = Add<FaceWashController> ("face");
		foreach (string name in new[] { "scrub", "dirt", "mask", "dots", "shampo", "faceDrops", "hairDrops", "hairDust" })
			typeof (FaceWashController).GetField (name).SetValue (face, Add<UITexture> (name));
		face.scrub.alpha = face.mask.alpha = face.shampo.alpha = face.faceDrops.alpha = face.hairDrops.alpha = 0;
		face.mask.gameObject.AddComponent<TweenScale> ().enabled = false;
		face.shower = Go ("shower", typeof (UITexture), typeof (Collider), typeof (TweenAlpha)).GetComponent<UITexture> ();
		face.scrubStick = Go ("scrubStick", typeof (Collider), typeof (AudioSource), typeof (TweenAlpha));
		face.maskStick = Go ("maskStick", typeof (Collider), typeof (AudioSource), typeof (TweenAlpha));
		foreach (string name in new[] { "smoke", "water", "soap", "swipe", "swipe2", "swipe3", "nextBtn", "sparkles" }) {
			GameObject go = Go (name, typeof (AudioSource));
			go.SetActive (false);
			typeof (FaceWashController).GetField (name).SetValue (face, go);
		}
		face.shower.gameObject.SetActive (false);
		face.scrubStick.SetActive (false);
		face.maskStick.SetActive (false);
		face.tools = Enumerable.Range (1, 5).Select (n => Go (n.ToString (), typeof (Collider), typeof (TweenScale), typeof (AudioSource))).ToArray ();
		foreach (GameObject tool in new[] { face.tools [0], face.tools [2] }) {
			ShelfBtnController shelf = tool.AddComponent<ShelfBtnController> ();
			shelf.scrubStick = face.scrubStick;
			shelf.swipe = face.swipe;
			shelf.maskStick = face.maskStick;
		}
		Frames (0.02f);
		return face;
	}

	// Physics: a tool meets the face only while its collider is on.
	static void Rub (FaceWashController face, GameObject tool, string message, int frames)
	{
		// Stops early once the tool is hidden or its collider is off, as physics would. This lets
		// the 200 and 300 frame counts below act as upper bounds.
		for (int i = 0; i < frames && tool.activeSelf && tool.collider.enabled; i++) {
			face.gameObject.SendMessage (message, tool.collider);
			Engine.Step (0.02f);
		}
	}

	/// <summary>
	/// An empty name asserts that no tool is on.
	/// </summary>
	static void OnlyToolOn (FaceWashController face, string name)
	{
		foreach (GameObject tool in face.tools) {
			Assert.Equal (tool.name == name, tool.collider.enabled);
			Assert.Equal (tool.name == name, tool.GetComponent<TweenScale> ().enabled);
		}
	}

	[Fact]
	public void SpaFaceWashGoesToolByTool ()
	{
		FaceWashController face = Spa ();
		OnlyToolOn (face, "1");
		face.tools [0].SendMessage ("OnClick");
		Assert.True (face.scrubStick.activeSelf && face.swipe.activeSelf);

		// Six enters bring scrub alpha from 0 to 0.9. The NGUI stub leaves alpha unclamped, and
		// the scrub needs it above 1, so tool 1 stays the only tool on until the seventh enter.
		Rub (face, face.scrubStick, "OnTriggerEnter", 6);
		Assert.Equal (0.9f, face.scrub.alpha, 3);
		OnlyToolOn (face, "1");
		Rub (face, face.scrubStick, "OnTriggerEnter", 1);
		Assert.True (face.swipe2.activeSelf);
		OnlyToolOn (face, "2");

		// Tool 2 is rubbed until dirt fades under 0.1, which hands over to tool 3.
		Rub (face, face.tools [1], "OnTriggerStay", 200);
		Assert.True (face.dirt.alpha < 0.1f);
		OnlyToolOn (face, "3");
		face.tools [2].SendMessage ("OnClick");
		Rub (face, face.maskStick, "OnTriggerEnter", 7);
		Assert.True (face.sparkles.activeSelf);
		// The sparkles last about five seconds: on after 4.9 s, off 0.2 s later. Tool 4 only comes
		// on once they are gone.
		Frames (4.9f);
		Assert.True (face.sparkles.activeSelf);
		OnlyToolOn (face, "3");
		Frames (0.2f);
		Assert.False (face.sparkles.activeSelf);
		Assert.Equal (0, face.dots.alpha);
		Assert.True (face.mask.GetComponent<TweenScale> ().enabled && face.swipe3.activeSelf);
		OnlyToolOn (face, "4");

		// While Fire1 reads 0, rubbing with tool 4 leaves shampo at 0. The shampoo only builds up
		// with the button held, and then the shower appears with no tool on.
		Rub (face, face.tools [3], "OnTriggerStay", 10);
		Assert.Equal (0, face.shampo.alpha);
		Input.axes ["Fire1"] = 1;
		Rub (face, face.tools [3], "OnTriggerStay", 300);
		Assert.True (face.shower.gameObject.activeSelf);
		OnlyToolOn (face, "");

		Rub (face, face.shower.gameObject, "OnTriggerStay", 200);
		Assert.True (face.hairDust.alpha <= 0 && face.faceDrops.alpha > 0);
		OnlyToolOn (face, "5");
		// After 1.1 s the shower's collider is off, but nextBtn still waits for tool 5 to be
		// rubbed.
		Frames (1.1f);
		Assert.False (face.shower.gameObject.collider.enabled);
		Assert.False (face.nextBtn.activeSelf);
		Rub (face, face.tools [4], "OnTriggerStay", 200);
		Assert.True (face.nextBtn.activeSelf);
		OnlyToolOn (face, "");
	}

	[Fact]
	public void SpaSwitchesSoapSmokeWaterAndSwipes ()
	{
		FaceWashController face = Spa ();
		// Each Enable/Disable pair must switch both the object and its audio.
		foreach (string name in new[] { "Soap", "Smoke", "WaterFall" }) {
			GameObject go = name == "Soap" ? face.soap : name == "Smoke" ? face.smoke : face.water;
			face.gameObject.SendMessage ("Enable" + name);
			Assert.True (go.activeSelf && go.audio.isPlaying);
			face.gameObject.SendMessage ("Disable" + name);
			Assert.False (go.activeSelf || go.audio.isPlaying);
		}
		foreach (GameObject swipe in new[] { face.swipe, face.swipe2, face.swipe3 })
			swipe.SetActive (true);
		foreach (string name in new[] { "DisableSwipe", "DisableSwipe2", "DisableSwipe3" })
			face.gameObject.SendMessage (name);
		Assert.False (face.swipe.activeSelf || face.swipe2.activeSelf || face.swipe3.activeSelf);
	}

	[Fact]
	public void ScreensSwitchPanelsAndTweenBars ()
	{
		NavController nav = Add<NavController> ("spaBtn");
		nav.activePanel = new[] { Go ("spa") };
		nav.deActivePanels = new[] { Go ("dressUp") };
		nav.activePanel [0].SetActive (false);
		UIButtonActivate activate = Add<UIButtonActivate> ("settingsBtn");
		activate.target = Go ("settings");
		activate.state = false;
		FinalScreenController final = Add<FinalScreenController> ("finalBtn");
		final.navBar = Go ("navBar", typeof (TweenPosition));
		final.shelfBar = Go ("shelfBar", typeof (TweenPosition));
		// Starting navBar reversed shows that the click itself plays the bars forward.
		final.navBar.GetComponent<TweenPosition> ().PlayReverse ();

		foreach (Component button in new Component[] { nav, activate, final })
			button.gameObject.SendMessage ("OnClick");

		Assert.True (nav.activePanel [0].activeSelf);
		Assert.False (nav.deActivePanels [0].activeSelf);
		Assert.False (activate.target.activeSelf);
		foreach (GameObject bar in new[] { final.navBar, final.shelfBar })
			Assert.True (bar.GetComponent<TweenPosition> ().enabled && bar.GetComponent<TweenPosition> ().forward);
	}

	/// <summary>
	/// Reflection gives every UIImageButton field a button and every GameObject[] field two locks,
	/// named with 6 and 7. The frame lets the store start up, which BoughtPacksStayBoughtAtStart
	/// checks: billing init is logged, and locks match saved purchases.
	/// </summary>
	StoreListner StoreScene ()
	{
		GameObject store = Go ("store", typeof (Store), typeof (StoreListner), typeof (BuyItems));
		StoreListner listener = store.GetComponent<StoreListner> ();
		foreach (var field in typeof (StoreListner).GetFields ()) {
			if (field.FieldType == typeof (UIImageButton))
				field.SetValue (listener, Add<UIImageButton> (field.Name));
			else if (field.FieldType == typeof (GameObject[]))
				field.SetValue (listener, new[] { Go (field.Name + "6"), Go (field.Name + "7") });
		}
		Frames (0.02f);
		return listener;
	}

	[Fact]
	public void PackIsBoughtOnlyWhenBillingSaysSo ()
	{
		StoreListner listener = StoreScene ();
		BuyItems buy = listener.GetComponent<BuyItems> ();

		// The unpaid attempt must leave the flag false and the bag lock and button as they were.
		buy.PurchaseBags ();
		Assert.False (GameIDs.Instance.Bags);
		Assert.True (listener.bagsLocks [0].activeSelf && listener.bagBtn.isEnabled);

		IABAndroid.testPurchases.Add ("com.example.emily.fashion.salon.bags");
		buy.PurchaseBags ();
		Assert.True (GameIDs.Instance.Bags);
		Assert.False (listener.bagsLocks [0].activeSelf || listener.bagsLocks [1].activeSelf || listener.bagBtn.isEnabled);
		// Buying bags must not touch the shoes pack or the ads-free flag.
		Assert.True (listener.shoesLocks [0].activeSelf && listener.shoeBtn.isEnabled && !GameIDs.Instance.Adsfree);
		Assert.Contains ("Bags Purchase Successfull", log.ToString ());
		Assert.Contains ("GA event: Store BagsUnlock", log.ToString ());
	}

	[Fact]
	public void AllUnlocksEveryCategoryAndAdsFree ()
	{
		StoreListner listener = StoreScene ();
		IABAndroid.testPurchases.Add ("com.example.emily.fashion.salon.all");
		listener.GetComponent<BuyItems> ().PurchaseAll ();

		// Every bool on GameIDs, Adsfree included, must be set by the all pack.
		foreach (var flag in typeof (GameIDs).GetProperties ().Where (p => p.PropertyType == typeof (bool)))
			Assert.True ((bool)flag.GetValue (GameIDs.Instance), flag.Name);
		foreach (var field in typeof (StoreListner).GetFields ()) {
			if (field.FieldType == typeof (UIImageButton))
				Assert.False (((UIImageButton)field.GetValue (listener)).isEnabled, field.Name);
			else if (field.FieldType == typeof (GameObject[]))
				Assert.DoesNotContain ((GameObject[])field.GetValue (listener), l => l.activeSelf);
		}
	}

	[Fact]
	public void RestoreReplaysWhatWasBought ()
	{
		StoreListner listener = StoreScene ();
		IABAndroid.testPurchases.Add ("com.example.emily.fashion.salon.shoes");
		// The stub replays each id in testPurchases as a success and then signals the end of the
		// restore, which must end with the OK alert. Trim drops the trailing newline.
		listener.GetComponent<BuyItems> ().RestorePurchases ();

		Assert.True (GameIDs.Instance.Shoes);
		Assert.False (listener.shoesLocks [0].activeSelf);
		Assert.EndsWith ("Restore Purchase Successfull [OK]", log.ToString ().Trim ());
	}

	[Fact]
	public void BoughtPacksStayBoughtAtStart ()
	{
		// Setting the flag is expected to save 1 under the same key. Saving "Nails" directly
		// checks that startup reads PlayerPrefs rather than only the flags.
		GameIDs.Instance.Lips = true;
		Assert.Equal (1, PlayerPrefs.GetInt ("Lips"));
		PlayerPrefs.SetInt ("Nails", 1);

		StoreListner listener = StoreScene ();

		Assert.False (listener.lipsLocks [0].activeSelf || listener.nailssLocks [0].activeSelf || listener.nailBtn.isEnabled);
		Assert.True (listener.bagsLocks [0].activeSelf);
		Assert.Contains ("IABAndroid.init: " + GameIDs.ANDROID_INAPP_PURCHASE_KEY, log.ToString ());
	}

	[Fact]
	public void BackKeyAsksAndOnlyYesQuits ()
	{
		Add<BuyItems> ("store");
		Input.keyDown = KeyCode.Escape;
		Frames (0.02f);
		Assert.Contains ("Do you really want to quit Emily's Fashion Salon? [Yes] [No]", log.ToString ());

		// The stub's answerAlert drops the shown buttons, so a second Escape must bring up a new
		// alert before "Yes" counts.
		EtceteraAndroid.answerAlert ("No");
		Assert.True (Application.isPlaying);
		Input.keyDown = KeyCode.Escape;
		Frames (0.02f);
		EtceteraAndroid.answerAlert ("Yes");
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void BannerIsShownWhenLoadedHiddenAndDeleted ()
	{
		// The AdMob stub's RequestAd fires AdLoaded, and InterstitialLoaded too when an
		// interstitial id was given. After ShowBannerAd, the test expects both the banner and the
		// interstitial shown.
		GameObject ads = Go ("ads", typeof (AdMobPlugin), typeof (AdMobBanner));
		Frames (0.02f);
		ads.SendMessage ("ShowBannerAd");
		Assert.Contains ("AdMob: banner shown", log.ToString ());
		Assert.Contains ("AdMob: interstitial shown", log.ToString ());
		ads.SendMessage ("HideBannerAd");
		Assert.Contains ("AdMob: banner hidden", log.ToString ());
		ads.SendMessage ("DeleteSelf");
		Assert.Null (GameObject.Find ("ads"));
	}

	/// <summary>
	/// Triggers each full-screen path once: AppLovin, the Chartboost interstitial, the RevMob popup
	/// and the dialog ad.
	/// </summary>
	GameObject FullScreenAds ()
	{
		GameObject ads = Go ("ads", typeof (ApplovinAd), typeof (FullScreenAd));
		Go ("Emily's Fashion Salon", typeof (DialogAd));
		Frames (0.02f);
		ads.SendMessage ("applovinShowInterstitial");
		ads.SendMessage ("ShowFullScreenAd");
		DialogAd.instance.ShowDialogAd ();
		return ads;
	}

	[Fact]
	public void FullScreenAdsAreShown ()
	{
		FullScreenAds ();
		foreach (string shown in new[] { "AppLovin: interstitial shown", "Chartboost: interstitial shown", "RevMob: popup shown", "GA event: DialogAdServed" })
			Assert.Contains (shown, log.ToString ());
	}

	[Fact]
	public void NoAdsWhenAdsFree ()
	{
		GameIDs.Instance.Adsfree = true;
		FullScreenAds ();
		// Every stub's show message contains "shown", so one check covers every network.
		Assert.DoesNotContain ("shown", log.ToString ());
	}

	[Fact]
	public void MoreGamesIsLoggedAndShown ()
	{
		Add<MoreGames> ("moreGames").ShowMoreGames ();
		Assert.Contains ("GA event: MoreGames", log.ToString ());
		Assert.Contains ("Chartboost: more apps shown", log.ToString ());
	}

	[Fact]
	public void LanguagePopupListsAndSetsLanguage ()
	{
		Localization.knownLanguages = new[] { "English", "French" };
		Localization.language = "English";
		GameObject go = Go ("language", typeof (UIPopupList), typeof (LanguageSelection));
		// The frame fills the list from knownLanguages and selects the current language.
		Frames (0.02f);
		UIPopupList list = go.GetComponent<UIPopupList> ();
		Assert.Equal (new[] { "English", "French" }, list.items);
		Assert.Equal ("English", list.value);

		// The stub runs onChange only when the value really changes, so "French" has to differ
		// from the current "English".
		list.value = "French";
		Assert.Equal ("French", Localization.language);
	}

	[Fact]
	public void RenderQueueIsSetOnTheMaterial ()
	{
		Renderer renderer = Add<Renderer> ("glow");
		renderer.sharedMaterial = new Material ("glow");
		renderer.gameObject.AddComponent<SetRenderQueue> ().renderQueue = 3100;
		Frames (0.02f);
		// The per-renderer material gets 3100, while the shared material stays at 0.
		Assert.Equal (3100, renderer.material.renderQueue);
		Assert.Equal (0, renderer.sharedMaterial.renderQueue);

		Material first = renderer.material;
		Frames (0.1f);
		// Later frames must reuse the same material instance instead of making a new one.
		Assert.Same (first, renderer.material);
	}
}
