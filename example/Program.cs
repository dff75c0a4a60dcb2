// The start, Unity's part: the two scenes as code (level 0 the menu, level 1 the game), and typed lines as input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Main hands Build to Engine, loads the menu, then runs each console line as a command until input
/// ends or a Quit call sets Application.quit.
/// </summary>
public static class Program {
	public static void Main() {
		// Invariant culture makes float.Parse and the "0.##" output use dots on any machine;
		// CurrentUICulture, which systemLanguage reads, is left unchanged.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.build = Build;
		Engine.Load(0);
		for (string line; !Application.quit && (line = Console.ReadLine()) != null; ) {
			// A failing command, such as a name that GameObject.Find cannot see (null) or a
			// missing argument, prints its root message and the loop goes on.
			try { Run(line); } catch (Exception e) { Console.WriteLine("error: " + e.GetBaseException().Message); }
		}
		if (Application.quit) Console.WriteLine("quit");
	}

	/// <summary>
	/// Each frame is 1/60 s before Frame scales it by Time.timeScale, so with timeScale 0 frames
	/// still run but game time stands still.
	/// </summary>
	static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(1 / 60f); }
	static Vector3 ScreenPoint(string name) => Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);

	public static void Run(string line) {
		var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// One-word lines switch on the trimmed line, so "show" works, but a bare "click" reaches
		// its case and throws when reading a[1].
		switch (a.Length > 1 ? a[0] : line.Trim()) {
		case "click":
			Input.mousePosition = ScreenPoint(a[1]);
			// Frame clears the button at the end of the frame, so a click lasts exactly one frame.
			Input.mouseButton = true;
			Frames(1);
			break;
		case "tap":
			Vector2 p = ScreenPoint(a[1]);
			// A tap takes two frames: a Began touch, then an Ended touch with tapCount 1 at the
			// same screen point.
			Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = p } };
			Frames(1);
			Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = p, tapCount = 1 } };
			Frames(1);
			break;
		case "key":
			Input.keyUp = a[1];
			Frames(1);
			break;
		case "wait":
			// Seconds become whole frames: "wait 0.02" gives 1.2, rounded to 1 frame, and "wait
			// 2.5" gives 150.
			Frames((int)Math.Round(float.Parse(a[1]) * 60));
			break;
		case "send":
			// With no fourth word the method gets null; "true" or "false" become a bool and
			// anything else goes to int.Parse, which throws if it is not a number.
			GameObject.Find(a[1]).SendMessage(a[2], a.Length < 4 ? null : bool.TryParse(a[3], out var b) ? b : int.Parse(a[3]));
			Frames(1);
			break;
		case "show":
			Console.WriteLine("level " + Application.loadedLevel);
			Engine.texts.ForEach(Console.WriteLine);
			foreach (var g in Engine.objects.Where(o => o.activeSelf)) {
				Vector3 v = g.transform.position;
				var c = g.GetComponent<Camera>();
				var r = g.GetComponent<Renderer>();
				// Prints a line like "Men (0, 0, -10) camera on", adding the texture name when the
				// object has a Renderer.
				Console.WriteLine($"{g.name} ({v.x:0.##}, {v.y:0.##}, {v.z:0.##})" + (c == null ? "" : c.enabled ? " camera on" : " camera off")
					+ (r == null ? "" : " " + r.material.mainTexture.name));
			}
			break;
		default:
			Console.WriteLine("commands: click NAME | tap NAME | key NAME | wait SECONDS | send NAME METHOD [ARG] | show");
			break;
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged") {
		// The GameObject constructor adds the object to Engine.objects, so everything made here
		// joins the current level.
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Button(string name, string tag, float x, float y) {
		var g = Make(name, x, y, 0, tag);
		// The Collider is what lets the stub's Physics.Raycast pick the button.
		g.AddComponent<Collider>();
		g.AddComponent<Renderer>().material.mainTexture = new Texture { name = name + " (English)" };
		return g;
	}
	static Texture Turkish(string name) => new Texture { name = name + " (Turkish)" };

	// Out of the scene, at the right edge, gravity off.
	static GameObject Prefab<T>(string name, float y, string tag = "Untagged") where T : Component, new() {
		var g = Make(name, 10, y, 0, tag);
		// Outside Engine.objects the prefab is never active, so it gets no Awake, Update, physics
		// or Find; it only serves as the original for Instantiate.
		Engine.objects.Remove(g);
		g.AddComponent<T>();
		g.AddComponent<Rigidbody2D>().gravityScale = 0;
		return g;
	}

	/// <summary>
	/// Level 0 builds the menu; any other number builds the game.
	/// </summary>
	public static void Build(int level) {
		if (level == 0) {
			var men = Make("Men", 0, 0, -10, "MainCamera");
			var m = Make("MainMenu").AddComponent<MainMenu>();
			m.CamCurrent = men.AddComponent<Camera>();
			men.AddComponent<kameraCev>();
			(m.CamAbout = Make("About", 100, 0, -10, "MainCamera").AddComponent<Camera>()).enabled = false;
			m.style = new GUIStyle();
			m.MainM = m.gameObject;
			m.OptionsM = Button("Options", "OptionsButton", -5, -3);
			m.aboutTurkey = Turkish("AboutPage");
			Make("StartIm", 0, 3);
			Make("Record").AddComponent<HighScore>();
			Button("Start", "START", 0, 1).AddComponent<ChangeStart>().turkish = Turkish("Start");
			Button("Tap", "PlayBkutton", 0, -1).AddComponent<ChangeTap>().turkish = Turkish("Tap");
			Button("AboutButton", "OyunHak", 0, -3).AddComponent<ChangeAbout>().turkish = Turkish("AboutButton");
			Button("Quit", "Quit", 5, -3);
			// The about page shares its Turkish texture object with MainMenu.aboutTurkey.
			Button("AboutPage", "Untagged", 100, 1).AddComponent<ChangerTex>().turkish = m.aboutTurkey;
			Button("Return", "donbaba", 100, -3).AddComponent<ChangerReturn>().turkish = Turkish("Return");
			return;
		}
		Make("Main Camera", 0, 0, -10, "MainCamera").AddComponent<Camera>();
		var gen = Make("Generate");
		var g = gen.AddComponent<Generate>();
		g.style = new GUIStyle();
		g.kus = Prefab<Obstacle>("Kus", 2, "Kus");
		g.atarlikus = Prefab<Obstacle>("AtarliKus", 2, "Kus");
		// The bird prefabs get colliders so that their copies can collide with the player.
		g.kus.AddComponent<Collider>();
		g.atarlikus.AddComponent<Collider>();
		g.bulut1 = Prefab<ObsBulut>("Bulut1", 4);
		g.bulut2 = Prefab<ObsBulut>("Bulut2", 4);
		g.rüzgars = Prefab<WaveObs>("Ruzgar", -3);
		gen.AddComponent<Zamanla>();
		gen.AddComponent<Arayz>();
		var player = Make("Player");
		var p = player.AddComponent<Player>();
		p.Kus = p.engel = g.kus;
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Collider>();
		Make("End").AddComponent<transformPosForEnd>();
		Make("Replay").AddComponent<Replay>().CanvasA = Make("Canvas");
		Make("ReplayButton").AddComponent<Gec>().whichLevelYouWant = 1;
		Make("MenuButton").AddComponent<Gec>().whichLevelYouWant = 0;
	}
}
