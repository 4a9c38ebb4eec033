// Stand-in for the Unity engine: the members the scripts call, and what the example needs to run frames as Unity does.
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static Object[] FindObjectsOfType(Type type) => GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		/// <summary>
		/// Unity defers Destroy to the end of the frame and accepts components too; this stub
		/// deactivates and drops the GameObject at once and casts, so only GameObjects work.
		/// </summary>
		public static void Destroy(Object obj) { ((GameObject)obj).SetActive(false); GameObject.all.Remove((GameObject)obj); }
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public class GameObject : Object {
		public static List<GameObject> all = new();
		public List<Component> components = new();
		public bool activeSelf { get; private set; } = true;
		public bool kept;
		public GameObject(string name) { this.name = name; all.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component { var c = (T)Activator.CreateInstance(typeof(T), true); c.gameObject = this; components.Add(c); return c; }
		/// <summary>
		/// Unlike Unity, which calls Awake inside AddComponent and runs FixedUpdate on its own
		/// timestep before Update, this stub runs Awake and Start in the next Frame call and
		/// FixedUpdate once per frame after Update.
		/// </summary>
		public static void Frame() {
			GUI.drawn.Clear();
			foreach (var m in new[] { "Awake", "Start", "Update", "FixedUpdate", "OnGUI" })
				foreach (var c in all.SelectMany(g => g.components).ToArray())
					if (c.gameObject.activeSelf && (m is not ("Awake" or "Start") || c.called.Add(m)))
						c.GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
			GUI.click = null;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform = new();
		internal HashSet<string> called = new();
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	}

	public class MonoBehaviour : Component {}
	public class Transform { public Vector3 position; }
	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class AudioClip : Object {}
	public class GUIStyle { public string name; }

	public class AudioSource : Component {
		public void Play() => Console.WriteLine("Music playing");
		public void Pause() => Console.WriteLine("Music paused");
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("Sound " + clip.name);
	}

	public struct Vector3 { public float x, y, z; public static Vector3 zero; }
	public struct Quaternion { public static Quaternion identity; }
	public struct Matrix4x4 {
		public Vector3 scale;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new() { scale = s };
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class GUI {
		public static Matrix4x4 matrix = new() { scale = new() { x = 1, y = 1, z = 1 } };
		public static (float x, float y)? click;
		public static List<string> drawn = new();
		static Rect Draw(Rect r, string name) {
			r = new(r.x * matrix.scale.x, r.y * matrix.scale.y, r.width * matrix.scale.x, r.height * matrix.scale.y);
			drawn.Add($"{name} at {r.x},{r.y} {r.width}x{r.height}");
			return r;
		}
		public static void DrawTexture(Rect position, Texture image) => Draw(position, image.name);
		public static void Box(Rect position, Texture image) => Draw(position, image.name);
		public static bool Button(Rect position, string text, GUIStyle style) {
			var r = Draw(position, style.name);
			return click is (float x, float y) && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
	}

	public static class Screen { public static int width, height; }
	public static class Time { public static float deltaTime = 1 / 60f; }
	public static class Application {
		public static int loadedLevel;
		public static int targetFrameRate { set => Console.WriteLine("Target frame rate " + value); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> prefs = new();
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => prefs.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) { prefs[key] = value; Console.WriteLine($"Saved {key} = {value}"); }
	}
}
