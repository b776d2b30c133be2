// Stand-in for the Unity engine (namespace UnityEngine); Unity itself is not rebuilt.
// It holds only the members that the game's scripts call, plus what the start (example/) needs
// to play the engine's part: a scene of GameObjects, Awake/Start/Update, SendMessage, coroutines
// and Engine.RunFrame. There is no renderer, sound device or browser behind it.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Takes the object out of the scene at once; its scripts and coroutines stop.</summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null) {
				go.transform.parent = null;
				Engine.lstRoot.Remove(go);
			}
		}

		/// <summary>Copies a GameObject with its children and components into the scene.</summary>
		public static Object Instantiate(Object original)
		{
			List<Component> lstCopied = new List<Component>();
			GameObject goCopy = copy((GameObject)original, null, lstCopied);
			goCopy.name = original.name + "(Clone)";
			foreach (Component c in lstCopied) {
				if (c.gameObject.activeInHierarchy) Engine.call(c, "Awake", null);
			}
			return goCopy;
		}

		static GameObject copy(GameObject go, Transform trParent, List<Component> lstCopied)
		{
			GameObject goCopy = new GameObject(go.name);
			goCopy.tag = go.tag;
			goCopy.SetActive(go.activeSelf);
			goCopy.transform.parent = trParent;
			goCopy.transform.localPosition = go.transform.localPosition;
			goCopy.transform.localScale = go.transform.localScale;
			foreach (Component c in go.lstComponent) {
				if (c is Transform) continue;
				Component cCopy = (Component)c.MemberwiseClone();
				cCopy.gameObject = goCopy;
				goCopy.lstComponent.Add(cCopy);
				lstCopied.Add(cCopy);
			}
			foreach (Transform tr in go.transform.lstChild) copy(tr.gameObject, goCopy.transform, lstCopied);
			return goCopy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> lstComponent = new List<Component>();
		bool bActive = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			lstComponent.Add(transform);
			Engine.lstRoot.Add(this);
		}

		public bool activeSelf { get { return bActive; } }

		internal bool activeInHierarchy
		{
			get {
				if (!bActive) return false;
				if (transform.parent == null) return Engine.lstRoot.Contains(this);
				return transform.parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value) { bActive = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			lstComponent.Add(c);
			if (activeInHierarchy) Engine.call(c, "Awake", null);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in lstComponent) {
				if (c is T t) return t;
			}
			return null;
		}

		/// <summary>Calls the method of that name on each component that has one.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in lstComponent.ToArray()) Engine.call(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.activeObjects()) {
				if (go.name == name) return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.activeObjects()) {
				if (go.tag == tag) return go;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool bStarted;

		/// <summary>Runs the named method to its first yield now; Engine.RunFrame goes on with it.</summary>
		public void StartCoroutine(string methodName)
		{
			Engine.resume(new Engine.Coroutine { mbOwner = this, ie = (IEnumerator)Engine.call(this, methodName, null) });
		}
	}

	public class Transform : Component
	{
		Transform trParent;
		internal readonly List<Transform> lstChild = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return trParent; }
			set {
				if (trParent != null) trParent.lstChild.Remove(this);
				else Engine.lstRoot.Remove(gameObject);
				trParent = value;
				if (trParent != null) trParent.lstChild.Add(this);
				else Engine.lstRoot.Add(gameObject);
			}
		}

		/// <summary>The local positions summed up the parents.</summary>
		public Vector3 position { get { return trParent == null ? localPosition : trParent.position + localPosition; } }

		public int childCount { get { return lstChild.Count; } }

		public Transform GetChild(int index) { return lstChild[index]; }

		/// <summary>Finds a descendant by a path of names separated by '/'; null when there is none.</summary>
		public Transform FindChild(string name)
		{
			Transform tr = this;
			foreach (string strName in name.Split('/')) {
				tr = tr.lstChild.Find(trChild => trChild.gameObject.name == strName);
				if (tr == null) return null;
			}
			return tr;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
	}

	public static class Random
	{
		static readonly System.Random rnd = new System.Random();

		public static float Range(float min, float max) { return min + (float)rnd.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public static class Application
	{
		/// <summary>There is no browser: the url is printed.</summary>
		public static void OpenURL(string url) { System.Console.WriteLine("OpenURL: " + url); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> dicPrefab = new Dictionary<string, GameObject>();

		/// <summary>Registers a prefab under a path and takes it out of the scene, as an asset.</summary>
		public static void Add(string path, GameObject prefab)
		{
			Engine.lstRoot.Remove(prefab);
			dicPrefab[path] = prefab;
		}

		public static Object Load(string path) { return dicPrefab.GetValueOrDefault(path); }

		public static void UnloadUnusedAssets() { }
	}

	public class WaitForSeconds
	{
		internal readonly float fSeconds;

		public WaitForSeconds(float seconds) { fSeconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	/// <summary>Integers kept in a plain text file in the working folder, one "key=value" a line.</summary>
	public static class PlayerPrefs
	{
		const string strFile = "PlayerPrefs.txt";

		public static int GetInt(string key) { return read().GetValueOrDefault(key); }

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> dic = read();
			dic[key] = value;
			List<string> lstLine = new List<string>();
			foreach (KeyValuePair<string, int> kv in dic) lstLine.Add(kv.Key + "=" + kv.Value);
			System.IO.File.WriteAllLines(strFile, lstLine);
		}

		static Dictionary<string, int> read()
		{
			Dictionary<string, int> dic = new Dictionary<string, int>();
			if (!System.IO.File.Exists(strFile)) return dic;
			foreach (string strLine in System.IO.File.ReadAllLines(strFile)) {
				int i = strLine.LastIndexOf('=');
				dic[strLine.Substring(0, i)] = int.Parse(strLine.Substring(i + 1));
			}
			return dic;
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>There is no sound device: Play only records that the clip plays.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = clip != null; }
	}

	/// <summary>The engine's loop: the scene's root objects, the running coroutines and the clock.</summary>
	public static class Engine
	{
		internal class Coroutine
		{
			internal MonoBehaviour mbOwner;
			internal IEnumerator ie;
			internal double dResumeAt;
		}

		internal static readonly List<GameObject> lstRoot = new List<GameObject>();
		static readonly List<Coroutine> lstCoroutine = new List<Coroutine>();
		static double dNow;

		/// <summary>Starts an empty scene, as loading a new scene does.</summary>
		public static void NewScene()
		{
			lstRoot.Clear();
			lstCoroutine.Clear();
		}

		/// <summary>One frame: Start where it has not run yet, Update, then the coroutines that are due.</summary>
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			dNow += deltaTime;
			List<MonoBehaviour> lstBehaviour = new List<MonoBehaviour>();
			foreach (GameObject go in activeObjects()) {
				foreach (Component c in go.lstComponent) {
					if (c is MonoBehaviour mb) lstBehaviour.Add(mb);
				}
			}
			foreach (MonoBehaviour mb in lstBehaviour) {
				if (!mb.bStarted && mb.enabled && mb.gameObject.activeInHierarchy) {
					mb.bStarted = true;
					call(mb, "Start", null);
				}
			}
			foreach (MonoBehaviour mb in lstBehaviour) {
				if (mb.enabled && mb.gameObject.activeInHierarchy) call(mb, "Update", null);
			}
			foreach (Coroutine co in lstCoroutine.ToArray()) {
				if (!co.mbOwner.gameObject.activeInHierarchy) lstCoroutine.Remove(co);
				else if (dNow >= co.dResumeAt) {
					lstCoroutine.Remove(co);
					resume(co);
				}
			}
		}

		internal static void resume(Coroutine co)
		{
			if (!co.ie.MoveNext()) return;
			WaitForSeconds wait = co.ie.Current as WaitForSeconds;
			co.dResumeAt = dNow + (wait == null ? 0f : wait.fSeconds);
			lstCoroutine.Add(co);
		}

		internal static IEnumerable<GameObject> activeObjects()
		{
			List<GameObject> lstActive = new List<GameObject>();
			foreach (GameObject go in lstRoot.ToArray()) addActive(go, lstActive);
			return lstActive;
		}

		static void addActive(GameObject go, List<GameObject> lstActive)
		{
			if (!go.activeSelf) return;
			lstActive.Add(go);
			foreach (Transform tr in go.transform.lstChild) addActive(tr.gameObject, lstActive);
		}

		/// <summary>Calls a method by name, private ones and those of base classes too; the value is
		/// passed only to a method that takes one.</summary>
		internal static object call(Component c, string strName, object value)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (System.Type t = c.GetType(); t != null; t = t.BaseType) {
				MethodInfo mi = t.GetMethod(strName, flags);
				if (mi != null) {
					object[] args = mi.GetParameters().Length == 1 ? new object[] { value } : null;
					return mi.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
				}
			}
			return null;
		}
	}
}
