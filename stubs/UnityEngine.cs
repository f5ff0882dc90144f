// Stand-in for the Unity engine (UnityEngine): only the members that src/ calls, plus EngineHost, the host's side of a plain frame loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What the editor and player do around the scripts: scenes, the frame loop, level loads.</summary>
	public static class EngineHost
	{
		public const float FrameStep = 1f / 60f;
		public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		internal static readonly List<GameObject> Scene = new List<GameObject>();
		internal static readonly List<Object> ToDestroy = new List<Object>();
		internal static int LevelToLoad = -1;

		public static IEnumerable<GameObject> Objects => Scene.ToList();

		/// <summary>Empties the scene and starts afresh; PlayerPrefs are read from prefsFile (kept in memory when null).</summary>
		public static void Reset(string prefsFile)
		{
			Scene.Clear(); ToDestroy.Clear(); LevelToLoad = -1;
			Application.loadedLevel = -1;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			Input.Held.Clear(); Input.Pressed.Clear(); Input.mousePosition = Vector3.zero;
			PlayerPrefs.Open(prefsFile);
		}

		public static void LoadLevel(int level)
		{
			Application.LoadLevel(level);
			EndFrame();
		}

		/// <summary>Takes a built object out of the scene, to serve as a prefab for Instantiate.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			Scene.Remove(go);
			return go;
		}

		public static void Frame()
		{
			List<GameObject> objects = Scene.ToList();
			foreach (GameObject go in objects)
				foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
					if (go.activeInHierarchy && b.enabled && !b.started) { b.started = true; b.Call("Start"); }
			foreach (string message in new[] { "Update", "OnGUI" })
				foreach (GameObject go in objects)
					foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
						if (go.activeInHierarchy && b.enabled && b.started && b.gameObject != null) b.Call(message);
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (Object o in ToDestroy.ToList())
			{
				if (o is GameObject go) go.Remove();
				else if (o is Component c && c.gameObject != null) { c.gameObject.components.Remove(c); c.gameObject = null; }
			}
			ToDestroy.Clear();
			if (LevelToLoad >= 0)
			{
				int level = LevelToLoad;
				LevelToLoad = -1;
				foreach (GameObject go in Scene.Where(g => g.transform.parent == null && !g.kept).ToList()) go.Remove();
				Application.loadedLevel = level;
				if (Levels.TryGetValue(level, out Action build)) build();
			}
			Input.Pressed.Clear();
		}
	}

	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj) { if (obj != null) EngineHost.ToDestroy.Add(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.kept = true;
		}

		/// <summary>Copies a GameObject with its components' fields into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Copies only this object, not its children, and ignores the rotation argument. Each
			// component is a shallow field copy, so its references still point at the original's
			// objects. Unity copies the whole hierarchy and redirects references inside it to the
			// copies.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component clone = (Component)c.MemberwiseCloneInternal();
				clone.gameObject = copy;
				if (clone is Behaviour b) b.started = false;
				copy.components.Add(clone);
				(clone as Behaviour)?.Call("Awake");
			}
			return copy;
		}

		internal object MemberwiseCloneInternal() { return MemberwiseClone(); }
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; private set; }

		/// <summary>A RectTransform among the components takes the place of the Transform, as in Unity.</summary>
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			EngineHost.Scene.Add(this);
			foreach (Type t in components.Where(t => t != typeof(RectTransform))) AddComponent(t);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active => activeInHierarchy;
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			(c as Behaviour)?.Call("Awake");
			return c;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject Find(string name)
		{
			// Matches the whole name only; Unity also reads a name with slashes as a path through
			// the hierarchy.
			return EngineHost.Scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return EngineHost.Scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		internal void Remove()
		{
			foreach (Transform child in transform.children.ToList()) child.gameObject.Remove();
			transform.parent = null;
			EngineHost.Scene.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal void Call(string message)
		{
			Type type = GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo m))
				messages[(type, message)] = m = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try { m?.Invoke(this, null); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// Parents only add their position, with their rotation and scale ignored; in Unity the
			// world position goes through each parent's rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position, as in Unity.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		/// <summary>
		/// Searches direct children by exact name only; Unity's Find also takes a slash-separated
		/// path.
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
		public void Translate(Vector3 translation) { position += translation; }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public class Camera : Behaviour
	{
		public float nearClipPlane = 0.3f;
		public float orthographicSize = 5f;

		/// <summary>Orthographic: the screen's height spans twice orthographicSize world units around the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			// Treats every camera as orthographic and unrotated, where Unity uses the camera's
			// projection and rotation.
			float unit = 2f * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}
	}

	public class Rigidbody : Component { public Vector3 angularVelocity; }
	public class Renderer : Component { }
	public class SpriteRenderer : Renderer { public Color color = Color.white; }
	public class Animator : Behaviour { }
	public class Sprite : Object { }
	public class TextAsset : Object { public string text; }

	public class AudioClip : Object
	{
		public float length { get; private set; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>Plays its clip in real time (frame steps) and stops at the clip's end.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float time;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void Pause() { isPlaying = false; }
		void Update()
		{
			if (!isPlaying) return;
			time += EngineHost.FrameStep;
			if (time >= clip.length) { time = 0; isPlaying = false; }
		}
	}

	public static class AudioListener { public static float volume = 1f; }

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static void LoadLevel(int index) { EngineHost.LevelToLoad = index; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// A fixed 1/60 s scaled by timeScale, where Unity uses the measured time of the last
		/// frame.
		/// </summary>
		public static float deltaTime => EngineHost.FrameStep * timeScale;
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public enum KeyCode { None, Escape, Mouse0 }

	/// <summary>The host sets the mouse position and the keys held or pressed this frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> Pressed = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return Held.Contains(key) || Pressed.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Pressed.Contains(key); }
	}

	/// <summary>Kept in a text file, one "key|type|value" a line, written by Save (the host calls it when the run ends).</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		internal static void Open(string path)
		{
			values.Clear(); file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('|', 3);
				if (p.Length < 3) continue;
				values[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
					: p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
			}
		}

		public static void Save()
		{
			if (file == null) return;
			File.WriteAllLines(file, values.Select(kv => kv.Key + "|" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "|"
				+ Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
		}

		static void Set(string key, object value) { values[key] = value; }
		static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, string.Empty); }
	}

	public static class Resources
	{
		/// <summary>Reads Resources/path.txt beside the build.</summary>
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } as T : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static void InitState(int seed) { random = new System.Random(seed); }
		public static float value => (float)random.NextDouble();
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}
	}

	/// <summary>Immediate-mode GUI: there is no renderer, so nothing is drawn.</summary>
	public static class GUI
	{
		public static Color backgroundColor = Color.white;
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static void BringWindowToFront(int windowID) { }
		public static void Box(Rect position, string text, GUIStyle style) { }
	}

	public class GUIStyle
	{
		public int fontSize;
		public Vector2 contentOffset;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
