// Stand-in for the Unity engine (UnityEngine): a plain object model and frame loop, enough for this
// project's scripts to run as Unity runs them. It is not the engine: nothing is rendered or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool alive { get { return !destroyed; } }
		internal virtual GameObject owner { get { return null; } }

		// Unity's fake null: a destroyed object equals null and tests false.
		static bool Exists(Object o) { return !ReferenceEquals(o, null) && o.alive; }
		public static bool operator ==(Object a, Object b) { return Exists(a) || Exists(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Exists(o); }

		// A copy of the object (or of the object that holds the component), named "(Clone)", in the scene.
		public static Object Instantiate(Object original)
		{
			var source = original.owner;
			var copy = GameObject.Copy(source, null);
			copy.name = source.name + "(Clone)";
			return original is Component ? copy.components[source.components.IndexOf((Component)original)] : copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = Instantiate(original);
			copy.owner.transform.position = position;
			copy.owner.transform.rotation = rotation;
			return copy;
		}

		// Destroyed at the end of the frame, as in Unity.
		public static void Destroy(Object obj) { GameObject.doomed.Add(obj); }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			all.Add(this);
		}

		internal override GameObject owner { get { return this; } }
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		/// <summary>
		/// The new component's Awake waits for the next Host.Frame, unlike Unity, which calls Awake
		/// during AddComponent on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponentsInChildren<T>()
		{
			// Includes components on inactive children, unlike Unity's default, which skips them.
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		// Calls the method on every MonoBehaviour of the object, private ones too; an IEnumerator starts a coroutine.
		public void SendMessage(string methodName, object value = null)
		{
			if (!Broadcast(methodName, value == null ? new object[0] : new[] { value }))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Broadcast(string methodName, params object[] args)
		{
			bool received = false;
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				received |= behaviour.Call(methodName, args);
			return received;
		}

		// The components of type T in the scene, on active objects only or on all.
		internal static List<T> Components<T>(bool activeOnly)
		{
			return all.Where(g => !activeOnly || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
		}

		public static GameObject Find(string name) { return all.FirstOrDefault(g => g.activeInHierarchy && g.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return all.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag); }

		internal static GameObject Copy(GameObject original, Transform parent)
		{
			var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			foreach (var component in original.components.Skip(1))
				copy.components.Add(component.CopyTo(copy));
			foreach (var child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		// Takes the object and its children out of the scene: destroyed, or kept outside it as a prefab.
		internal void Remove(bool destroy)
		{
			destroyed |= destroy;
			all.Remove(this);
			if (destroy && transform.parent != null) transform.parent.children.Remove(transform);
			foreach (var child in transform.children.ToList())
				child.gameObject.Remove(destroy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool alive { get { return !destroyed && gameObject.alive; } }
		internal override GameObject owner { get { return gameObject; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		internal virtual Component CopyTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		List<KeyValuePair<IEnumerator, float>> routines = new List<KeyValuePair<IEnumerator, float>>();

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { StartCoroutine(Invoking(methodName, time, repeatRate)); }

		IEnumerator Invoking(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				Call(methodName);
				if (repeatRate <= 0) yield break;
				yield return new WaitForSeconds(repeatRate);
			}
		}

		// Runs to the first yield now; the rest resumes in later frames, after WaitForSeconds in scaled time.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				var wait = routine.Current as WaitForSeconds;
				routines.Add(new KeyValuePair<IEnumerator, float>(routine, Time.time + (wait == null ? 0 : wait.seconds)));
			}
		}

		internal void RunRoutines()
		{
			foreach (var routine in routines.ToList())
			{
				if (routine.Value > Time.time) continue;
				routines.Remove(routine);
				StartCoroutine(routine.Key);
			}
		}

		internal bool Call(string methodName, params object[] args)
		{
			var method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			if (method == null) return false;
			var routine = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null) StartCoroutine(routine);
			return true;
		}

		internal override Component CopyTo(GameObject owner)
		{
			var copy = (MonoBehaviour)base.CopyTo(owner);
			copy.awoken = copy.started = false;
			copy.routines = new List<KeyValuePair<IEnumerator, float>>();
			return copy;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation;

		// Setting the parent keeps the world position, as in Unity.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var worldPosition = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = worldPosition;
			}
		}

		public Vector3 position
		{
			// Offsets are only added, and a parent's rotation and scale are not applied as they
			// are in Unity.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Rotate(Vector3 eulerAngles) { rotation.eulerAngles += eulerAngles; }
		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
		/// <summary>
		/// Matches only a direct child's name, unlike Unity's Transform.Find, which also takes a
		/// path such as a/b.
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime, time;
		public static float timeScale = 1;
	}

	// Set by the host for the next frame; cleared after it.
	public static class Input
	{
		public static HashSet<string> buttonsDown = new HashSet<string>();
		public static bool mouseDown;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
		/// <summary>
		/// Only the left button (0) can be down here, while Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Holds ints only, in memory for the life of the process, unlike Unity, which saves them
		/// to disk and also stores floats and strings.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) { int value; return ints.TryGetValue(key, out value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static string openedURL;
		public static bool quitCalled;

		// The scene's objects go at the end of the frame; the host then builds the scene that was loaded.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			GameObject.doomed.AddRange(GameObject.all);
		}

		/// <summary>
		/// Both calls only record and log, so no URL opens and the application does not quit,
		/// unlike Unity.
		/// </summary>
		public static void OpenURL(string url) { openedURL = url; Debug.Log("OpenURL " + url); }
		public static void Quit() { quitCalled = true; Debug.Log("Application.Quit"); }
	}

	public static class Debug
	{
		public static List<string> logs = new List<string>();
		public static void Log(object message) { logs.Add(message + ""); Console.WriteLine(message); }
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

		public static Object Load(string path) { Object prefab; prefabs.TryGetValue(path, out prefab); return prefab; }

		// For the host: keeps the object as a prefab under path, outside the scene.
		public static void Register(string path, GameObject prefab)
		{
			prefabs[path] = prefab;
			prefab.Remove(false);
		}
	}

	// The host's part, which the engine plays: resets the stand-in and runs frames.
	public static class Host
	{
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		public static void Reset()
		{
			GameObject.all.Clear();
			GameObject.doomed.Clear();
			Resources.prefabs.Clear();
			touching.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevelName = "";
			Application.openedURL = null;
			Application.quitCalled = false;
			AudioListener.volume = 1;
			Debug.logs.Clear();
			GUI.labels.Clear();
			Graphics.blits.Clear();
		}

		public static void Frames(int count, float seconds)
		{
			for (int i = 0; i < count; i++) Frame(seconds);
		}

		// One frame of the given length: Awake and Start for new components, triggers, the click,
		// Update, Invokes and coroutines, OnGUI, OnRenderImage; then what was destroyed goes.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours(true).Where(b => !b.started).ToList()).Count > 0)
			{
				foreach (var behaviour in fresh.Where(b => !b.awoken)) { behaviour.awoken = true; behaviour.Call("Awake"); }
				foreach (var behaviour in fresh) { behaviour.started = true; behaviour.Call("Start"); }
			}
			Triggers();
			RaycastHit hit;
			if (Input.mouseDown && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity))
				hit.collider.gameObject.Broadcast("OnMouseDown");
			foreach (var behaviour in Behaviours(true))
				if (behaviour.started && behaviour.gameObject.activeInHierarchy) behaviour.Call("Update");
			// Coroutines also run on inactive objects here, unlike Unity, which stops an object's
			// coroutines when it is deactivated.
			foreach (var behaviour in Behaviours(false)) behaviour.RunRoutines();
			GUI.labels.Clear();
			// OnGUI is called once per frame here, while Unity may call it several times per
			// frame, once per GUI event.
			foreach (var behaviour in Behaviours(true)) behaviour.Call("OnGUI");
			Graphics.blits.Clear();
			foreach (var camera in GameObject.all.Where(g => g.activeInHierarchy && g.GetComponent<Camera>()).ToList())
				camera.Broadcast("OnRenderImage", new RenderTexture(), new RenderTexture());
			foreach (var obj in GameObject.doomed)
			{
				if (obj is GameObject) ((GameObject)obj).Remove(true);
				else if (obj.owner.components.Remove((Component)obj)) obj.destroyed = true;
			}
			GameObject.doomed.Clear();
			Input.buttonsDown.Clear();
			Input.mouseDown = false;
			Input.touches = new Touch[0];
		}

		static List<MonoBehaviour> Behaviours(bool activeOnly) { return GameObject.Components<MonoBehaviour>(activeOnly); }

		// OnTriggerEnter on both sides when two boxes, one of them a trigger, begin to overlap.
		static void Triggers()
		{
			var boxes = GameObject.Components<BoxCollider>(true);
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					// No Rigidbody is needed for a trigger event here, unlike Unity, which needs
					// one on at least one side.
					if (!(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.gameObject.Broadcast("OnTriggerEnter", b);
					b.gameObject.Broadcast("OnTriggerEnter", a);
				}
			touching = now;
		}
	}
}
