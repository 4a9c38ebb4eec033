/*
 * Runs the stubbed scene as a console program: Build creates the objects, and each command read
 * from standard input is echoed, applied and followed by one frame, whose drawn GUI items and
 * active objects Show prints. A click holds only for that next frame, because Frame clears it.
 */
using UnityEngine;

Screen.width = args.Length > 1 ? int.Parse(args[0]) : 1024;
Screen.height = args.Length > 1 ? int.Parse(args[1]) : 768;

void Build() {
	new GameObject("Ads").AddComponent<AdsControl>().ga = new GameObject("Analytics").AddComponent<GoogleAnalyticsV3>();
	var menu = new GameObject("Main Menu");
	menu.AddComponent<AudioSource>();
	var m = menu.AddComponent<MainMenu>();
	m.BGtexture = new Texture2D { name = "Background" };
	m.Gameplaycameera = new GameObject("Gameplay Camera");
	m.Gameplaycameera.AddComponent<instructions>().instructionsTexture = new Texture2D { name = "Instructions" };
	m.Gamecontroller = new GameObject("Game Controller");
	m.Gamecontroller.AddComponent<LoggingAnalytics>();
	m.parkingspot = new GameObject("Parking Spot");
	m.Heli = new GameObject("Helicopter");
	m.plybtnstyle = new GUIStyle { name = "Play" };
	m.MoreGamebtnstyle = new GUIStyle { name = "More Games" };
	m.SoundBtnstyle = new GUIStyle { name = "Sound On" };
	m.SoundBtnstyle2 = new GUIStyle { name = "Sound Off" };
	m.Buttonclicksound = new AudioClip { name = "Click" };
	m.PaidVersion = args.Contains("paid");
}

void Show() {
	GameObject.Frame();
	Console.WriteLine("Drawn: " + string.Join(", ", GUI.drawn));
	Console.WriteLine("Active: " + string.Join(", ", GameObject.all.Where(g => g.activeSelf).Select(g => g.name)));
}

Build();
Show();
for (string line; (line = Console.ReadLine()) != null; Show()) {
	Console.WriteLine("> " + line);
	var w = line.Split(' ');
	switch (w[0]) {
		case "click": GUI.click = (float.Parse(w[1]), float.Parse(w[2])); break;
		// Runs n*60-1 frames, and the Show after the command adds one, so wait 2 gives 120 frames,
		// two seconds at a deltaTime of 1/60.
		case "wait": for (var i = 1; i < float.Parse(w[1]) * 60; i++) GameObject.Frame(); break;
		case "pref": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
		// Objects marked by DontDestroyOnLoad survive the reload and, having already run Awake and
		// Start, don't run them again.
		case "reload": GameObject.all.RemoveAll(g => !g.kept); Build(); break;
	}
}
