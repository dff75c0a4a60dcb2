// A plain stand-in for the Unity engine, not Unity: the members that src/ calls, and Engine, the host's loop for the start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static Vector2 zero => default;
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}
public struct Quaternion { public static Quaternion identity; }
public struct Color { public static Color black; }
public struct Rect { public Rect(float x, float y, float width, float height) { } }
public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Transform transform; }
public enum TouchPhase { Began, Ended }
public struct Touch { public TouchPhase phase; public Vector2 position; public int tapCount; }
public enum SystemLanguage { English, French, German, Italian, Russian, Turkish }
public class GUIStyle { public int fontSize; }
public class Collision2D { public GameObject gameObject; }

public class Object {
	public string name;
	/// <summary>
	/// Only public fields are copied into the new components; Unity also copies serialized private
	/// fields.
	/// </summary>
	public static GameObject Instantiate(GameObject original) {
		var g = new GameObject(original.name) { tag = original.tag };
		g.components.Clear();
		foreach (var c in original.components) {
			var n = (Component)Activator.CreateInstance(c.GetType());
			foreach (var f in c.GetType().GetFields()) f.SetValue(n, f.GetValue(c));
			g.Add(n);
		}
		return g;
	}
}
public class Texture : Object { }
public class Material { public Texture mainTexture; }

public class GameObject : Object {
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	internal List<Component> components = new();
	public GameObject(string name) { this.name = name; Add(new Transform()); Engine.objects.Add(this); }
	public Transform transform => GetComponent<Transform>();
	public GameObject gameObject => this;
	public void SetActive(bool value) => activeSelf = value;
	public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
	internal Component Add(Component c) { c.gameObject = this; components.Add(c); return c; }
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);
	public void SendMessage(string method, object value = null) {
		foreach (var c in components)
			if (!(c is Behaviour b) || b.enabled) Engine.Call(c, method, value);
	}
}

public class Component : Object {
	internal bool woke;
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	public Renderer renderer => GetComponent<Renderer>();
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}
public class Behaviour : Component { public bool enabled = true; }
public class Transform : Component { public Vector3 position; public Quaternion rotation = Quaternion.identity; }
public class Collider : Component { }
public class Renderer : Component { public Material material = new Material(); }
public class Rigidbody2D : Component {
	public Vector2 velocity;
	public float gravityScale = 1;
	/// <summary>
	/// Mass is ignored here: force times 0.02 goes straight into velocity.
	/// </summary>
	public void AddForce(Vector2 force) { velocity.x += force.x * 0.02f; velocity.y += force.y * 0.02f; }
}

public class MonoBehaviour : Behaviour {
	List<(string method, float due, float rate)> invokes = new();
	public void InvokeRepeating(string method, float time, float repeatRate) => invokes.Add((method, Time.timeSinceLevelLoad + time, repeatRate));
	internal void RunInvokes() {
		for (int i = 0; i < invokes.Count; i++)
			for (var v = invokes[i]; Time.timeSinceLevelLoad >= v.due; invokes[i] = v) {
				v.due += v.rate;
				Engine.Call(this, v.method);
			}
	}
}

public class Camera : Behaviour {
	static IEnumerable<Camera> on => Engine.Active().Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled);
	public static Camera main => on.FirstOrDefault(c => c.tag == "MainCamera");
	static float unit => Screen.height / 10f;
	public Vector3 WorldToScreenPoint(Vector3 p) {
		var c = transform.position;
		// Unlike Unity, projection and rotation are ignored: 48 pixels per unit (480/10) around
		// the screen centre, so world x 1 with the camera at x 0 gives 448.
		return new Vector3((p.x - c.x) * unit + Screen.width / 2f, (p.y - c.y) * unit + Screen.height / 2f, p.z - c.z);
	}
	public Ray ScreenPointToRay(Vector3 p) {
		var c = transform.position;
		return new Ray { origin = new Vector3(c.x + (p.x - Screen.width / 2f) / unit, c.y + (p.y - Screen.height / 2f) / unit, c.z) };
	}
}

public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hit) {
		// The ray's direction is ignored: the hit is the collider within 0.5 of the origin in x
		// and y, nearest in z.
		var g = Engine.Active().Where(a => a.GetComponent<Collider>() != null && Engine.Near(a, ray.origin, 0.5f))
			.OrderBy(a => Math.Abs(a.transform.position.z - ray.origin.z)).FirstOrDefault();
		hit = new RaycastHit { transform = g?.transform };
		return g != null;
	}
}

public static class Time { public static float timeSinceLevelLoad, deltaTime, timeScale = 1; }
public static class Screen { public static int width = 800, height = 480; public static float dpi = 160; }

public static class Input {
	public static Touch[] touches = { };
	public static string keyUp;
	public static bool mouseButton;
	public static Vector3 mousePosition;
	public static int touchCount => touches.Length;
	public static Touch GetTouch(int index) => touches[index];
	public static bool GetKeyUp(string name) => name == keyUp;
	public static bool GetMouseButton(int button) => mouseButton && button == 0;
}

public static class PlayerPrefs {
	/// <summary>
	/// Values live only in memory and are lost on exit, unlike Unity, which stores them on disk.
	/// </summary>
	static Dictionary<string, int> kept = new();
	public static int GetInt(string key) => kept.TryGetValue(key, out var v) ? v : 0;
	public static void SetInt(string key, int value) => kept[key] = value;
	public static bool HasKey(string key) => kept.ContainsKey(key);
	public static void DeleteAll() => kept.Clear();
}

public static class Application {
	public static bool quit;
	public static int loadedLevel;
	internal static int? next;
	public static SystemLanguage systemLanguage =>
		Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0], out SystemLanguage l) ? l : SystemLanguage.English;
	public static void LoadLevel(int index) => next = index;
	public static void Quit() => quit = true;
}

public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }
public static class Random { static System.Random r = new(); public static float value => (float)r.NextDouble(); }

public static class GUI {
	public static Color color;
	public static void Label(Rect position, string text, GUIStyle style) => Engine.texts.Add(text);
	/// <summary>
	/// Never reports a click, unlike Unity; it only records its text as Label does.
	/// </summary>
	public static bool Button(Rect position, string text, GUIStyle style) { Label(position, text, style); return false; }
}

// The host's part: the loaded scene, the level builder that the start hands in, and one frame.
public static class Engine {
	public static List<GameObject> objects = new();
	public static List<string> texts = new();
	public static Action<int> build;
	static HashSet<(GameObject, GameObject)> touching = new();
	internal static List<GameObject> Active() => objects.Where(g => g.activeSelf).ToList();
	internal static void Call(object target, string method, object value = null) {
		var m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		m?.Invoke(target, m.GetParameters().Any() ? new[] { value } : null);
	}
	internal static bool Near(GameObject g, Vector3 p, float d) => Math.Abs(g.transform.position.x - p.x) <= d && Math.Abs(g.transform.position.y - p.y) <= d;
	static void Send(string method) { foreach (var g in Active()) g.SendMessage(method); }

	public static void Load(int level) {
		objects.Clear();
		Time.timeSinceLevelLoad = 0;
		Application.loadedLevel = level;
		build(level);
	}

	public static void Frame(float seconds) {
		Time.timeSinceLevelLoad += Time.deltaTime = seconds * Time.timeScale;
		var fresh = Active().SelectMany(g => g.components).Where(c => !c.woke).ToList();
		foreach (var c in fresh) { c.woke = true; Call(c, "Awake"); }
		foreach (var c in fresh) Call(c, "Start");
		foreach (var m in Active().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList()) m.RunInvokes();
		Send("Update");
		foreach (var b in Active().Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null)) {
			b.velocity.y -= 9.81f * b.gravityScale * Time.deltaTime;
			b.transform.position.x += b.velocity.x * Time.deltaTime;
			b.transform.position.y += b.velocity.y * Time.deltaTime;
		}
		var bodies = Active().Where(g => g.GetComponent<Rigidbody2D>() != null && g.GetComponent<Collider>() != null).ToList();
		var now = new HashSet<(GameObject, GameObject)>();
		for (int i = 0; i < bodies.Count; i++)
			for (int j = i + 1; j < bodies.Count; j++) {
				GameObject a = bodies[i], b = bodies[j];
				// Contact here means two bodies within 0.99 in x and y, and a pair is sent a
				// message only on the first frame of its contact.
				if (!Near(a, b.transform.position, 0.99f) || !now.Add((a, b)) || touching.Contains((a, b))) continue;
				a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
				b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
			}
		touching = now;
		texts.Clear();
		Send("OnGUI");
		Input.touches = new Touch[0];
		Input.keyUp = null;
		Input.mouseButton = false;
		if (Application.next is int level) {
			Application.next = null;
			Load(level);
		}
	}
}
