// The start: plays the part of Unity, the game's host, which can't run here. It builds the scene in code, runs the
// frames and turns typed lines into the player's taps, touches, keys and waits (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>
	/// One frame lasts 1/30 s; "wait 0.05" becomes 0.05 / 0.0333 = 1.5 frames, rounded up to 2.
	/// </summary>
	const float Frame = 1 / 30f;
	/// <summary>
	/// Maps each full path to its object; object names are only the last path segment and repeat
	/// across folders (every category has a "1"), so commands find objects here by path.
	/// </summary>
	static readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject> ();

	// Each category: its folder, its Select script, StoreListner's lock icons and buy button.
	static readonly string[] Categories = {
		"bags SelectBags bagsLocks bagBtn", "blushes SelectBlushes blushesLocks blushBtn",
		"clothes SelectClothes clothesLocks clothBtn", "crowns SelectCrowns crownsLocks crownBtn",
		"earrings SelectEarRings earringsLocks earringBtn", "eyebrows SelectEyeBrows eyebrowsLocks eyebrowBtn",
		"eyelashes SelectEyeLashes eyelashesLocks eyelashBtn", "eyelenses SelectEyeLenses eyelensesLocks eyelensBtn",
		"eyeshades SelectEyeShads eyeshadesLocks eyeshadeBtn", "glasses SelectGlasses glassesLocks glassesBtn",
		"hairs SelectHairs hairsLocks hairBtn", "lips SelectLips lipsLocks lipBtn", "nails SelectNails nailssLocks nailBtn",
		"rings SelectRings ringsLocks ringBtn", "shoes SelectShoes shoesLocks shoeBtn"
	};
	// The character's textures that the scripts activate when an item is put on.
	static readonly string[] HiddenAtStart = { "blushTexture", "crownTexture", "eyeShadeTexture", "glassTexture", "glass2Texture" };

	/// <summary>
	/// Sets the active state before adding parts, so on an inactive object each part gets Awake but
	/// not OnEnable. The object is stored under its path, replacing any earlier object stored under
	/// that path.
	/// </summary>
	static GameObject Make (string path, bool active, params Type[] parts)
	{
		GameObject go = new GameObject (path.Split ('/').Last ());
		go.SetActive (active);
		foreach (Type part in parts)
			go.AddComponent (part);
		return scene [path] = go;
	}

	static T Make<T> (string path, bool active = true) where T : Component
	{
		return Make (path, active, typeof (T)).GetComponent<T> ();
	}

	/// <summary>
	/// A spa texture object, active, at a given starting alpha; for example, dirt starts at 1 and
	/// scrub at 0.
	/// </summary>
	static UITexture Spa (string name, float alpha)
	{
		UITexture texture = Make<UITexture> ("spa/" + name);
		texture.alpha = alpha;
		return texture;
	}

	static void BuildScene ()
	{
		UITexture bg = Make<UITexture> ("bg");
		Make<BgController> ("leftBtn").bg = bg;
		Make<BgController> ("rightBtn").bg = bg;

		GameObject particles = Make ("sparkles/particles", true, typeof (ParticleEmitter), typeof (AudioSource));
		Make<ShowSparkles> ("sparkles").particles = particles;

		GameObject store = Make ("store", true, typeof (Store), typeof (StoreListner), typeof (BuyItems));
		StoreListner listener = store.GetComponent<StoreListner> ();
		// Each row splits into four words: folder, script class name, the StoreListner field for
		// its lock icons and the field for its buy button. The class is looked up by name in the
		// game's assembly, so the second word must match a class there.
		foreach (string[] c in Categories.Select (row => row.Split (' '))) {
			Type script = typeof (Store).Assembly.GetType (c [1]);
			// Ten items per category, at paths such as "bags/1" to "bags/10", each with its own
			// Select script.
			for (int n = 1; n <= 10; n++) {
				Component select = Make (c [0] + "/" + n, true).AddComponent (script);
				// Each public UITexture field of the script is wired to "character/<field name>",
				// made the first time any script has that field, so items in every category that
				// share a field name share one texture object. Only names in HiddenAtStart begin
				// inactive.
				foreach (FieldInfo field in script.GetFields ().Where (f => f.FieldType == typeof (UITexture))) {
					string path = "character/" + field.Name;
					if (!scene.ContainsKey (path))
						Make (path, !HiddenAtStart.Contains (field.Name), typeof (UITexture));
					field.SetValue (select, scene [path].GetComponent<UITexture> ());
				}
			}
			// Range(6, 5) yields 6 to 10, so only items 6 to 10 get a lock icon child; the array
			// is set into the StoreListner field named by the third word.
			Join (listener, c [2], Enumerable.Range (6, 5).Select (n => Make (c [0] + "/" + n + "/lock", true)).ToArray ());
			Join (listener, c [3], Make<UIImageButton> ("store/" + c [3]));
		}
		listener.adsfreeBtn = Make<UIImageButton> ("store/adsfreeBtn");
		listener.allBtn = Make<UIImageButton> ("store/allBtn");

		FaceWashController face = Make<FaceWashController> ("spa/face");
		face.scrub = Spa ("scrub", 0);
		face.dirt = Spa ("dirt", 1);
		face.mask = Spa ("mask", 0);
		// The tween is added after the mask's alpha is set and starts disabled.
		face.mask.gameObject.AddComponent<TweenScale> ().enabled = false;
		face.dots = Spa ("dots", 1);
		face.shampo = Spa ("shampo", 0);
		face.faceDrops = Spa ("faceDrops", 0);
		face.hairDrops = Spa ("hairDrops", 0);
		face.hairDust = Spa ("hairDust", 1);
		// The shower, sticks, sounds, swipes and buttons all start inactive, so the game's scripts
		// must turn them on.
		face.shower = Make ("spa/shower", false, typeof (UITexture), typeof (Collider), typeof (TweenAlpha)).GetComponent<UITexture> ();
		face.scrubStick = Make ("spa/scrubStick", false, typeof (Collider), typeof (AudioSource), typeof (TweenAlpha));
		face.maskStick = Make ("spa/maskStick", false, typeof (Collider), typeof (AudioSource), typeof (TweenAlpha));
		face.smoke = Make ("spa/smoke", false, typeof (AudioSource));
		face.water = Make ("spa/water", false, typeof (AudioSource));
		face.soap = Make ("spa/soap", false, typeof (AudioSource));
		face.swipe = Make ("spa/swipe", false);
		face.swipe2 = Make ("spa/swipe2", false);
		face.swipe3 = Make ("spa/swipe3", false);
		face.nextBtn = Make ("spa/nextBtn", false);
		face.sparkles = Make ("spa/sparkles", false);
		face.tools = Enumerable.Range (1, 5).Select (n => Make ("spa/tools/" + n, true, typeof (Collider), typeof (TweenScale), typeof (AudioSource))).ToArray ();
		// Only tools 1 and 3 (indexes 0 and 2) get a ShelfBtnController; both share the same scrub
		// stick, swipe and mask stick objects as the face.
		foreach (GameObject tool in new[] { face.tools [0], face.tools [2] }) {
			ShelfBtnController shelf = tool.AddComponent<ShelfBtnController> ();
			shelf.scrubStick = face.scrubStick;
			shelf.swipe = face.swipe;
			shelf.maskStick = face.maskStick;
		}

		GameObject dressUp = Make ("dressUp", true), spa = Make ("spa", false);
		NavController toSpa = Make<NavController> ("nav/spaBtn"), toDressUp = Make<NavController> ("nav/dressUpBtn");
		// One array serves both buttons: spaBtn turns on spa and off dressUp, and dressUpBtn does
		// the reverse.
		toSpa.activePanel = toDressUp.deActivePanels = new[] { spa };
		toSpa.deActivePanels = toDressUp.activePanel = new[] { dressUp };
		UIButtonActivate settings = Make<UIButtonActivate> ("settingsBtn");
		settings.target = Make ("settings", false);
		FinalScreenController final = Make<FinalScreenController> ("nav/finalBtn");
		final.navBar = Make ("nav/navBar", true, typeof (TweenPosition));
		final.shelfBar = Make ("nav/shelfBar", true, typeof (TweenPosition));
		final.navBar.GetComponent<TweenPosition> ().enabled = final.shelfBar.GetComponent<TweenPosition> ().enabled = false;

		Make ("ads/admob", true, typeof (AdMobPlugin), typeof (AdMobBanner));
		Make ("ads/applovin", true, typeof (ApplovinAd));
		Make ("ads/chartboost", true, typeof (FullScreenAd), typeof (MoreGames));
		// Made with new GameObject instead of Make, so its object name is a title rather than
		// "revmob", but commands still reach it by the path key.
		scene ["ads/revmob"] = new GameObject ("Emily's Fashion Salon");
		scene ["ads/revmob"].AddComponent<DialogAd> ();

		// Set before the language objects are made, since AddComponent runs their Awake and
		// OnEnable at once.
		Localization.knownLanguages = new[] { "English", "French", "German" };
		Localization.language = "English";
		Make ("language", true, typeof (UIPopupList), typeof (LanguageSelection));
		GameObject glow = Make ("glow", true, typeof (Renderer));
		// Only sharedMaterial is set; material stays null until a script sets it, and until then
		// Show prints no render queue for this object.
		glow.GetComponent<Renderer> ().sharedMaterial = new Material ("glow");
		glow.AddComponent<SetRenderQueue> ().renderQueue = 3100;
	}

	/// <summary>
	/// Sets a public field found by name through reflection; a name with no such field gives a null
	/// FieldInfo and throws.
	/// </summary>
	static void Join (object target, string field, object value)
	{
		target.GetType ().GetField (field).SetValue (target, value);
	}

	static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Step (Frame);
	}

	// The tool meets the face: OnTriggerEnter, then OnTriggerStay each frame with the finger moving, while its collider is on.
	static void Touch (GameObject tool, int frames)
	{
		// Fire1 is held at 1 for the whole touch and reset after. The loop stops early once the
		// game hides the tool or disables its collider, so "touch spa/scrubStick 40" can end
		// before 40 frames. A count of 0 sends only OnTriggerEnter.
		GameObject face = scene ["spa/face"];
		Input.axes ["Fire1"] = 1;
		if (tool.activeSelf && tool.collider.enabled)
			face.SendMessage ("OnTriggerEnter", tool.collider);
		for (int i = 0; i < frames && tool.activeSelf && tool.collider.enabled; i++) {
			face.SendMessage ("OnTriggerStay", tool.collider);
			Engine.Step (Frame);
		}
		Input.axes ["Fire1"] = 0;
	}

	static void Show (string path, GameObject go)
	{
		// Destroyed objects stay in the scene map, so they are told apart by their absence from
		// Engine.objects.
		List<string> parts = new List<string> { path, !Engine.objects.Contains (go) ? "destroyed" : go.activeSelf ? "active" : "inactive" };
		// Each known component adds one part; Transform, and a Renderer whose material is null,
		// add nothing.
		foreach (Component c in go.components) {
			if (c is UITexture t)
				parts.Add ("texture " + (t.mainTexture == null ? "none" : t.mainTexture.name) + ", alpha " + t.alpha.ToString ("0.00", CultureInfo.InvariantCulture));
			else if (c is Collider col)
				parts.Add ("collider " + (col.enabled ? "on" : "off"));
			else if (c is UITweener tween)
				parts.Add (c.GetType ().Name + (tween.enabled ? " on " : " off ") + (tween.forward ? "forward" : "reverse"));
			else if (c is UIImageButton button)
				parts.Add ("button " + (button.isEnabled ? "enabled" : "disabled"));
			else if (c is ParticleEmitter emitter)
				parts.Add ("emit " + (emitter.emit ? "on" : "off"));
			else if (c is AudioSource audio)
				parts.Add ("sound " + (audio.isPlaying ? "playing" : "stopped"));
			else if (c is Renderer renderer && renderer.material != null)
				parts.Add ("render queue " + renderer.material.renderQueue);
			else if (c is UIPopupList list)
				parts.Add ("popup " + list.value + " of " + string.Join ("/", list.items) + ", language " + Localization.language);
		}
		Console.WriteLine (string.Join (", ", parts));
	}

	static void Do (string[] w)
	{
		// go is null when the path word is missing or unknown; only the four object commands need
		// it, so they report and stop, while the rest ignore it.
		GameObject go = w.Length > 1 && scene.ContainsKey (w [1]) ? scene [w [1]] : null;
		if (go == null && new[] { "click", "send", "touch", "show" }.Contains (w [0])) {
			Console.WriteLine ("no object " + (w.Length > 1 ? w [1] : ""));
			return;
		}
		switch (w [0]) {
		case "click":
			// Clicks only reach an active object whose collider is missing or enabled; otherwise
			// the command prints nothing.
			if (go.activeSelf && (go.collider == null || go.collider.enabled))
				go.SendMessage ("OnClick");
			break;
		case "send":
			// An optional fourth word is passed as a string argument; without it the method gets
			// null.
			go.SendMessage (w [2], w.Length > 3 ? w [3] : null);
			break;
		case "touch":
			Touch (go, w.Length > 2 ? int.Parse (w [2]) : 1);
			break;
		case "key":
			// The key name is parsed into KeyCode, for example "Escape". Step clears it after one
			// frame, so GetKeyDown is true for that frame only.
			Input.keyDown = (KeyCode)Enum.Parse (typeof (KeyCode), w [1]);
			Frames (1);
			break;
		case "wait":
			Frames ((int)Math.Ceiling (float.Parse (w [1], CultureInfo.InvariantCulture) / Frame));
			break;
		case "answer":
			EtceteraAndroid.answerAlert (w [1]);
			break;
		case "pick":
			scene ["language"].GetComponent<UIPopupList> ().value = w [1];
			break;
		case "show":
			Show (w [1], go);
			break;
		default:
			Console.WriteLine ("commands: click, send, touch, key, wait, answer, pick, show");
			break;
		}
	}

	static void Main ()
	{
		BuildScene ();
		// One frame runs before any command, so every active, enabled behaviour has had Start and
		// one Update.
		Frames (1);
		string line;
		// Input ends at end of stream or when Application.Quit clears isPlaying.
		while (Application.isPlaying && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			// A failing command, such as a bad number or an exception rethrown from a game method
			// by Engine.Call, prints the line with the message, and reading goes on.
			try {
				Do (words);
			} catch (Exception e) {
				Console.WriteLine (line + ": " + e.Message);
			}
		}
	}
}
