// Stand-in for the Unity 4 engine (UnityEngine), which can't run here: the members the game's scripts call, plus
// Engine, the host's part (frame step, Invoke timers, messages by name, reset between scenes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>> ();
		public static float time;

		// Calls a message method by name, private ones too, with the argument when it takes one.
		public static void Call (Component target, string method, object arg = null)
		{
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				m.Invoke (target, m.GetParameters ().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		static IEnumerable<MonoBehaviour> Running ()
		{
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		}

		// One frame: Start once before a behaviour's first Update, Update, then the time advances and due Invokes run.
		public static void Step (float seconds)
		{
			foreach (MonoBehaviour b in Running ().Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in Running ())
				Call (b, "Update");
			time += seconds;
			foreach (var i in invokes.Where (i => i.Item3 <= time).OrderBy (i => i.Item3).ToList ()) {
				invokes.Remove (i);
				if (objects.Contains (i.Item1.gameObject))
					Call (i.Item1, i.Item2);
			}
			Input.keyDown = KeyCode.None;
		}

		public static void Reset ()
		{
			foreach (GameObject o in objects.ToArray ())
				Object.Destroy (o);
			invokes.Clear ();
			time = 0;
			PlayerPrefs.values.Clear ();
			Input.touches = new Touch[0];
			Input.axes.Clear ();
			Input.keyDown = KeyCode.None;
			Application.isPlaying = true;
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Destroys at once, turning the object off (OnDisable) and then each part (OnDestroy).
		/// Unity defers Destroy until the end of the current frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null) {
				go.SetActive (false);
				foreach (Component c in go.components.ToArray ())
					Destroy (c);
				Engine.objects.Remove (go);
			} else if (obj is Component) {
				((Component)obj).gameObject.components.Remove ((Component)obj);
				Engine.Call ((Component)obj, "OnDestroy");
			}
		}

		/// <summary>
		/// Does nothing in this stub; Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			Engine.objects.Add (this);
			AddComponent<Transform> ();
		}

		public GameObject gameObject { get { return this; } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter> (); } }

		// Awake, then OnEnable when the object is active.
		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		/// <summary>
		/// Awake runs here even on an inactive object, unlike Unity, which delays Awake until the
		/// object is first activated.
		/// </summary>
		public Component AddComponent (Type componentType)
		{
			Component c = (Component)Activator.CreateInstance (componentType);
			c.gameObject = this;
			components.Add (c);
			Engine.Call (c, "Awake");
			if (activeSelf)
				Engine.Call (c, "OnEnable");
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			foreach (Behaviour b in components.OfType<Behaviour> ().Where (b => b.enabled).ToArray ())
				Engine.Call (b, value ? "OnEnable" : "OnDisable");
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ())
				Engine.Call (c, methodName, value);
		}

		/// <summary>
		/// Compares only the object's own name; Unity's Find also accepts a hierarchy path
		/// containing '/'.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeSelf);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return GetComponent<Transform> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (Tuple.Create (this, methodName, Engine.time + time));
		}
	}

	public class Collider : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Stays true until Stop; Unity clears isPlaying when the clip finishes.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		/// <summary>
		/// A plain field, null until set; in Unity, reading renderer.material returns an instance
		/// copied from sharedMaterial.
		/// </summary>
		public Material material;
	}

	public class Material : Object
	{
		public int renderQueue;

		public Material (string contents)
		{
			name = contents;
		}

		public Material (Material source)
		{
			name = source.name;
			renderQueue = source.renderQueue;
		}
	}

	public class ParticleSystem : Component
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	// The game's art is not in the repo: each load gives a blank placeholder named by its path.
	public class Texture : Object
	{
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			return new Texture { name = path };
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape = 27 }

	public struct Touch
	{
		public TouchPhase phase;
	}

	// Holds the state the host sets: touches, axes such as Fire1, and a key pressed for one frame.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static KeyCode keyDown;

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		public static float GetAxis (string axisName)
		{
			float value;
			axes.TryGetValue (axisName, out value);
			return value;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}
	}

	public static class Application
	{
		public static bool isPlaying = true;

		// Ends the host's run.
		public static void Quit ()
		{
			Debug.Log ("Application.Quit");
			isPlaying = false;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent)
		{
		}
	}
}
