// Does the engine's part for the scripts: builds one scene with every script, sends the scripts
// their messages and turns typed lines into touches and clicks, with one state line after each.
using System;
using System.Linq;
using UnityEngine;

public static class Game
{
	/// <summary>
	/// The three skin objects, in State's order; only "gold" gets UnlockGold.
	/// </summary>
	static readonly string[] skins = { "knight", "ninja", "gold" };
	/// <summary>
	/// Replaced by each Start; the pickaxes and swords commands write its counts directly.
	/// </summary>
	static TapManager tapManager;

	public static void Main()
	{
		Start();
		for (string line; (line = Console.ReadLine()) != null; )
		{
			// GetBaseException reaches the script's own exception, since a message sent through
			// reflection arrives wrapped in a TargetInvocationException.
			try { Console.WriteLine(Step(line)); }
			catch (Exception e) { Console.WriteLine("? " + e.GetBaseException().Message); }
		}
	}

	static GameObject Add(string name, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.SetParent(parent.transform);
		return g;
	}

	static void Send(string message, object value = null)
	{
		// ToList takes a snapshot, because a handler that makes a GameObject adds to all and would
		// break a live enumeration.
		foreach (GameObject g in GameObject.all.ToList())
			g.SendMessage(message, value);
	}

	// OnDisable to the scene that runs, if any; then a new scene gets Awake and Start.
	public static void Start()
	{
		Send("OnDisable");
		// After this, Find and FindObjectOfType see only the new scene; static fields of the
		// scripts keep their values.
		GameObject.all.Clear();
		GameObject menu = Add("inappMenu");
		menu.AddComponent<InappModule>();
		Add("adTextMesh", menu).AddComponent<tk2dTextMesh>();
		Add("adButton", menu).tag = "adButton";
		Controller controller = Add("controller").AddComponent<Controller>();
		controller.inappMenu = menu;
		Add("ads").AddComponent<uAdScript>().contr = controller;
		Add("banner").AddComponent<admobBannerScript>();
		foreach (string name in skins)
		{
			GameObject skin = Add(name);
			// State and click reach each skin's own locked and UploadButton through its transform,
			// since GameObject.Find returns only the first match.
			Add("locked", skin);
			GameObject button = Add("UploadButton", skin);
			button.AddComponent<tk2dUIItem>();
			button.AddComponent<Collider>();
			Add("SkinUploader", button).AddComponent<SkinUploader>();
			if (name == "gold")
				skin.AddComponent<UnlockGold>().skin = Resources.Load("AvailableSkins/gold") as Texture2D;
			else
				skin.AddComponent<UnlockableObject>();
		}
		GameObject webView = Add("webView");
		webView.AddComponent<MyWebViewGameObject>();
		webView.AddComponent<UniWebView>();
		Add("nativeSave").AddComponent<NativeSaveImage>().webView = webView;
		giftboxScript gift = Add("gift").AddComponent<giftboxScript>();
		gift.giftboxGO = Add("giftbox");
		gift.giftboxGO.AddComponent<Collider>();
		// A tap at 5 5 lands on this unit box; 6 6 misses, as |6 − 5| = 1 exceeds the 0.5
		// half-width.
		gift.giftboxGO.transform.position = new Vector3(5, 5, 0);
		gift.getSupriseCameraAnchor = Add("likeWindow");
		Add("WarningWindow").AddComponent<tk2dTextMesh>();
		tapManager = Add("tapManager").AddComponent<TapManager>();
		GameObject pickaxes = Add("pickaxes");
		pickaxes.AddComponent<tk2dTextMesh>();
		pickaxes.AddComponent<updatepickaxecount>().tapm = tapManager;
		GameObject swords = Add("swords");
		swords.AddComponent<tk2dTextMesh>();
		swords.AddComponent<updateswordcount>().tapm = tapManager;
		Add("coin").AddComponent<rotateCoinScript>();
		// Every object exists before Awake, and Awake reaches all of them before any Start.
		Send("Awake");
		Send("Start");
	}

	// One typed line, then one FixedUpdate and one Update of every script.
	public static string Step(string line)
	{
		// Extra spaces are ignored; an empty line has no first word and gets the help text without
		// a frame.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault())
		{
			// The touch lasts only through the FixedUpdate below; the pointer position stays until
			// the next tap.
			case "tap": Input.touchCount = 1; Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0); break;
			case "click": GameObject.Find(w[1]).transform.Find("UploadButton").GetComponent<tk2dUIItem>().Click(); break;
			// A fourth word must parse as true or false and becomes the single argument; without
			// it the method gets none.
			case "send": GameObject.Find(w[1]).SendMessage(w[2], w.Length > 3 ? bool.Parse(w[3]) : null); break;
			case "unlock": Controller.UnlockSkin(w[1]); break;
			case "pickaxes": tapManager.pickAxeAmout = int.Parse(w[1]); break;
			case "swords": tapManager.swordAmount = int.Parse(w[1]); break;
			case "restart": Start(); break;
			default: return "commands: tap X Y, click SKIN, send OBJECT MESSAGE [true|false], unlock SKIN, pickaxes N, swords N, restart";
		}
		Send("FixedUpdate");
		// Cleared before Update, so only FixedUpdate sees the tap as mouse button 0.
		Input.touchCount = 0;
		Send("Update");
		return State();
	}

	static string Shown(string name) => GameObject.Find(name).activeSelf ? " shown" : " hidden";
	static string Text(string name) => GameObject.Find(name).GetComponent<tk2dTextMesh>().text.Replace('\n', ' ');

	static string State() =>
		string.Join(", ", skins.Select(s => s + (GameObject.Find(s).transform.Find("locked").gameObject.activeSelf ? " locked" : " unlocked")))
		+ " | menu" + Shown("inappMenu") + ", ad button" + Shown("adButton") + ", ad text \"" + Text("adTextMesh")
		+ "\" | like window" + Shown("likeWindow") + ", gift box" + Shown("giftbox") + ", warning \"" + Text("WarningWindow")
		+ "\" | pickaxes " + Text("pickaxes") + ", swords " + Text("swords") + ", coin " + GameObject.Find("coin").transform.eulerAngles.z;
}
