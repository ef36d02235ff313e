// UnityEngine stand-in. The engine is not rebuilt here: there is no rendering, physics, sound
// output or Android runtime. The scene is a list of objects that answers the calls the scripts
// make, and what the game asks of the engine is said on the console, a line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		public string name;

		public override string ToString() => name;

		// A GameObject leaves the scene; a component leaves its object.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject && scene.Remove(gameObject))
				Debug.Log(gameObject.name + " destroyed");
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}

		// For the host: the objects and components of a type, the inactive ones only when asked.
		public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object =>
			scene.Where(o => includeInactive || o.activeInHierarchy).SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

		// Calls a method by name, private ones too, as the engine calls Awake, Start and Update;
		// the host runs its frames through it.
		public static void Call(object target, string method) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
			Debug.Log(name + " made");
		}

		// Inactive objects are skipped.
		public static GameObject Find(string name) => scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			Debug.Log(name + (value ? " shown" : " hidden"));
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Calls the method, private ones too, on each behaviour of the object.
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Call(behaviour, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		static readonly List<IEnumerator> routines = new List<IEnumerator>();

		// Runs the routine to its first yield; each later step waits for the end of a frame.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add(routine);
		}

		// For the host, at the end of each frame.
		public static void EndOfFrame()
		{
			IEnumerator[] waiting = routines.ToArray();
			routines.Clear();
			foreach (IEnumerator routine in waiting)
				if (routine.MoveNext())
					routines.Add(routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		public Transform parent;
		public int childCount => Children().Count();
		public Transform GetChild(int index) => Children().ElementAt(index);
		IEnumerable<Transform> Children() => scene.Select(o => o.transform).Where(t => t.parent == this);
	}

	public record struct Vector2(float x, float y)
	{
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public record struct Vector3(float x, float y, float z = 0)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		public static Quaternion identity => default;
	}

	public record struct Color(float r, float g, float b, float a = 1);

	public record struct Rect(float x, float y, float width, float height);

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static int Range(int min, int max) => random.Next(min, max);
	}

	// The host sets the screen size and the length of a frame.
	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		static KeyCode held;
		// For the host: the key held during the next frame (None lets it go).
		public static void Press(KeyCode key) => held = key;
		public static bool GetKey(KeyCode key) => held == key;
		public static bool GetKeyDown(KeyCode key) => held == key;
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static int loadedLevel;
		public static string openedURL, screenshot;
		public static string persistentDataPath => System.IO.Path.GetTempPath();

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Debug.Log("level " + index + " loaded");
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("URL opened: " + url);
		}

		public static void CaptureScreenshot(string filename)
		{
			screenshot = filename;
			Debug.Log("screenshot taken: " + filename);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key) is int value ? value : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	// What AudioSource and ParticleSystem share here: they play and stop, and say so.
	public abstract class Playable : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => Set(true);
		public void Stop() => Set(false);

		void Set(bool playing)
		{
			isPlaying = playing;
			Debug.Log(name + (this is AudioSource ? " sound " : " particles ") + (playing ? "started" : "stopped"));
		}
	}

	public class AudioSource : Playable { }

	public class ParticleSystem : Playable { }

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class BoxCollider : Component
	{
		public Vector3 size;
	}

	public class BoxCollider2D : Component
	{
		public Vector2 size;
	}

	// No physics runs: the values are kept and a force moves nothing.
	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public float mass = 1;
		public void AddForce(Vector2 force) { }
	}

	public enum TextureFormat { RGB24 }

	// Nothing is drawn here, so the screen read is blank and its bytes stand for the PNG.
	public class Texture2D : Object
	{
		readonly byte[] pixels;
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) => pixels = new byte[width * height * 3];
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		public byte[] EncodeToPNG() => pixels;
	}

	public class WaitForEndOfFrame { }

	public class WWWForm
	{
		public readonly Dictionary<string, object> fields = new Dictionary<string, object>();
		public void AddField(string fieldName, string value) => fields[fieldName] = value;
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) => fields[fieldName] = contents;
	}

	public class WWW
	{
		// UTF-8 percent-encoding with a space as "+" (so a real "+" is "%2B").
		public static string EscapeURL(string s) => Uri.EscapeDataString(s).Replace("%20", "+");
	}

	// No Java runs here: a call hands back an object naming the class and the member asked.
	public class AndroidJavaObject
	{
		public readonly string name;
		public AndroidJavaObject(string name) => this.name = name;
		public override string ToString() => name;
		public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject(name + "." + methodName);
		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(name + "." + fieldName);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
