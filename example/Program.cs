// The example's start: builds the scene, then runs a frame for each command typed and prints what that frame drew and did.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Every frame runs with this delta except a wait. For example, "wait 1" runs a single frame
	/// with deltaTime 1, so every Invoke due within that second fires in that frame.
	/// </summary>
	const float frameTime = 0.02f;

	public static void Main() {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Start() {
		GameScene.Build();
		// The first frame has no click (-1, -1) and runs Awake and Start for every script that was
		// built.
		Run(frameTime, -1, -1);
	}

	public static void Command(string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		string command = word[0], arg = word.Length > 1 ? word[1] : "";
		GameObject target = GameObject.Find(arg);
		// The ?. gives a null car when car01 is not found.
		Collider car = GameObject.Find("car01")?.GetComponent<Collider>();
		float x, y;
		// A click needs exactly three words. The invariant culture makes "12.5" parse the same on
		// any system locale.
		if (command == "click" && word.Length == 3 && Number(word[1], out x) && Number(word[2], out y)) Run(frameTime, x, y);
		else if (command == "wait" && Number(arg, out x)) Run(x, -1, -1);
		else if (command == "video") { AdColony.ServeVideo(); Run(frameTime, -1, -1); }
		else if (command == "scene") {
			Run(frameTime, -1, -1);
			foreach (GameObject o in FrameLoop.objects) Console.WriteLine(o.name + (o.active ? " active " : " inactive ") + o.transform.position);
		}
		else if (command != "touch" && command != "leave" && command != "press") Console.WriteLine("unknown command: " + line);
		else if (target == null) Console.WriteLine("no active object named " + arg);
		else {
			// Both the trigger and collision messages are sent, so the target reacts with
			// whichever handler it defines.
			if (command == "touch") { target.SendMessage("OnTriggerEnter", car); target.SendMessage("OnCollisionEnter", car); }
			if (command == "leave") target.SendMessage("OnTriggerExit", car);
			if (command == "press") target.SendMessage("OnMouseDown");
			Run(frameTime, -1, -1);
		}
	}

	static bool Number(string text, out float value) { return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value); }

	static void Run(float deltaTime, float clickX, float clickY) {
		// The count is taken before the frame so that an interstitial shown during it can be
		// detected.
		int shown = AdMobAndroid.interstitialsShown;
		FrameLoop.Frame(deltaTime, clickX, clickY);
		foreach (var d in GUI.drawn) Console.WriteLine(d.control + " " + d.text + " " + d.rect);
		foreach (string level in Application.levelsAsked) Console.WriteLine("level asked: " + level);
		// The list is cleared so that each level request is printed only once.
		Application.levelsAsked.Clear();
		if (AdMobAndroid.interstitialsShown > shown) Console.WriteLine("interstitial shown");
		Console.WriteLine("--");
	}
}
