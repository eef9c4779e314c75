// Stand-in for the Unity engine: only the members that the scripts and example/ call. One scene
// lives in GameObject.all; example/ sends the messages that the engine would send.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		public static T FindObjectOfType<T>() => GameObject.all.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Texture2D : Object {}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => all.Find(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);

		// Calls the method of that name, private ones too, on every component that has it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToList())
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position, eulerAngles;

		public void SetParent(Transform parent) => parent.children.Add(this);
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string childName in path.Split('/'))
				t = t?.children.Find(c => c.name == childName);
			return t;
		}
		public Transform FindChild(string path) => Find(path);
		public void Rotate(float x, float y, float z) => eulerAngles = new Vector3((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Vector2
	{
		public float x, y;
		public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	// The camera looks along z, and a screen point is the world point with the same x and y.
	public class Camera
	{
		public static Camera main = new Camera();
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
	}

	public static class Physics
	{
		// Every enabled collider of an active object is a unit box at its object's position.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			foreach (GameObject g in GameObject.all)
			{
				Collider c = g.GetComponent<Collider>();
				if (c == null || !c.enabled || !g.activeSelf)
					continue;
				Vector3 p = c.transform.position, o = ray.origin;
				if (Math.Abs(p.x - o.x) <= .5f && Math.Abs(p.y - o.y) <= .5f && p.z - o.z >= -.5f && p.z - o.z <= maxDistance + .5f)
				{
					hit.collider = c;
					return true;
				}
			}
			return false;
		}
	}

	// example/ sets the touches and the pointer.
	public static class Input
	{
		public static int touchCount;
		public static Vector3 mousePosition;
		// A touch is also mouse button 0, as Unity simulates by default.
		public static bool GetMouseButton(int button) => button == 0 && touchCount > 0;
	}

	// A device build: isEditor is false.
	public static class Application
	{
		public static bool isEditor => false;
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Loads from the Resources folder next to the program.
	public static class Resources
	{
		public static Object Load(string path) => File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = Path.GetFileName(path) } : null;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void Save() {}
		public static void DeleteAll() => prefs.Clear();
	}
}
