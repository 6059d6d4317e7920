// Stand-in for the Unity engine's scene and frame loop (not Unity): a scene is a set of named
// objects; the host builds it, then runs frames at a fixed step. Each frame sends the script
// messages (Awake, Start, FixedUpdate, Update, LateUpdate), runs Invoke and coroutines, keeps the
// trigger contacts that the host starts and ends, destroys what was destroyed and loads the level
// that Application.LoadLevel asked for through the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		/// <summary>The host's scene loader, called at the end of the frame that asked for it.</summary>
		public static Action<string> LoadScene;
		public static bool Quit;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static double time;
		internal static string level;
		internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Contact> contacts = new List<Contact>();
		static readonly List<Object> doomed = new List<Object>();

		class Timer { public MonoBehaviour owner; public double due; public string method; public IEnumerator routine; }
		class Contact { public Behaviour a, b; public bool flat; }

		/// <summary>Empties the scene for the next one; what was in it is destroyed.</summary>
		public static void Clear()
		{
			foreach (var go in objects)
			{
				go.destroyed = true;
				foreach (var c in go.components) c.destroyed = true;
			}
			objects.Clear();
			timers.Clear();
			contacts.Clear();
			doomed.Clear();
			released.Clear();
			level = null;
		}

		/// <summary>Puts a component built by the host onto an object, as a scene does.</summary>
		public static T Attach<T>(GameObject go, T component) where T : Component
		{
			component.owner = go;
			go.components.Add(component);
			return component;
		}

		/// <summary>The host releases a key: GetKeyUp is true for it during the next frame.</summary>
		public static void ReleaseKey(KeyCode key) => released.Add(key);

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Step); i++) Frame();
		}

		public static void Frame()
		{
			Wake();
			Each(c => c.started, "FixedUpdate");
			foreach (var t in contacts.ToArray())
				if (Live(t.a) && Live(t.b) && t.a.enabled && t.b.enabled) Trigger(t, "OnTriggerStay");
			Each(c => c.started, "Update");
			Wake();
			Each(c => c.started, "LateUpdate");
			foreach (var t in timers.ToArray())
			{
				if (t.due > time + 1e-4) continue;
				timers.Remove(t);
				if (t.owner.destroyed) continue;
				if (t.method != null) Call(t.owner, t.method);
				else Resume(t.owner, t.routine);
			}
			time += Step;
			released.Clear();
			foreach (var o in doomed)
			{
				if (o is Component c) c.owner.components.Remove(c);
				else objects.Remove((GameObject)o);
			}
			doomed.Clear();
			if (level != null)
			{
				string name = level;
				level = null;
				LoadScene(name);
			}
		}

		static void Wake()
		{
			Each(c => !c.awoken && (c.awoken = true), "Awake", true);
			Each(c => !c.started && (c.started = true), "Start");
		}

		static void Each(Func<MonoBehaviour, bool> when, string message, bool evenDisabled = false)
		{
			var scripts = objects.ToArray().SelectMany(go => go.components.ToArray()).OfType<MonoBehaviour>();
			foreach (var c in scripts)
				if (!c.destroyed && (evenDisabled || c.enabled) && when(c)) Call(c, message);
		}

		static bool Live(Component c) => !c.destroyed && !c.owner.destroyed;

		internal static void Later(MonoBehaviour owner, string method, IEnumerator routine, double delay)
		{
			timers.Add(new Timer { owner = owner, method = method, routine = routine, due = time + delay });
		}

		/// <summary>Runs a coroutine to its next yield; WaitForSeconds waits, anything else a frame.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			var wait = routine.Current as WaitForSeconds;
			Later(owner, null, routine, wait != null ? wait.seconds : Step);
		}

		internal static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go) foreach (var c in go.components) c.destroyed = true;
			doomed.Add(obj);
		}

		/// <summary>Calls a method by name, private ones and static ones too, as the engine's messages do.</summary>
		internal static void Call(Component target, string name, params object[] args)
		{
			for (var type = target.GetType(); type != null; type = type.BaseType)
			{
				var method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
				if (method == null) continue;
				try { method.Invoke(method.IsStatic ? null : target, args); }
				catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
				return;
			}
		}

		internal static void Send(GameObject go, string name, params object[] args)
		{
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call(c, name, args);
		}

		/// <summary>
		/// Puts two objects in contact: both get OnTriggerEnter2D where both hold 2D colliders, else
		/// OnTriggerEnter, then OnTriggerStay each physics step while both colliders are enabled.
		/// </summary>
		public static void Touch(GameObject a, GameObject b)
		{
			Behaviour ca = a.GetComponents<Collider2D>().FirstOrDefault(), cb = b.GetComponents<Collider2D>().FirstOrDefault();
			bool flat = ca != null && cb != null;
			if (!flat)
			{
				ca = a.GetComponents<Collider>().FirstOrDefault();
				cb = b.GetComponents<Collider>().FirstOrDefault();
			}
			if (ca == null || cb == null || !ca.enabled || !cb.enabled) return;
			var contact = new Contact { a = ca, b = cb, flat = flat };
			contacts.Add(contact);
			Trigger(contact, "OnTriggerEnter");
		}

		public static void Part(GameObject a, GameObject b)
		{
			foreach (var t in contacts.ToArray())
				if ((t.a.gameObject == a && t.b.gameObject == b) || (t.a.gameObject == b && t.b.gameObject == a))
				{
					contacts.Remove(t);
					Trigger(t, "OnTriggerExit");
				}
		}

		static void Trigger(Contact t, string message)
		{
			if (t.flat) message += "2D";
			Send(t.a.gameObject, message, t.b);
			Send(t.b.gameObject, message, t.a);
		}
	}

	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get => objectName; set => objectName = value; }

		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.Destroy(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = Engine.Attach(this, new Transform());
			Engine.objects.Add(this);
		}

		/// <summary>The scene's object of that name; a name the scene lacks gets a blank placeholder.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(go => go.name == name && !go.destroyed) ?? new GameObject(name);
		}

		/// <summary>
		/// An engine or plug-in kind that the object lacks is added blank; the game's own scripts are
		/// only where the scene put them.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			var found = GetComponents<T>().FirstOrDefault();
			if (found != null || typeof(T).Assembly != typeof(GameObject).Assembly) return found;
			return AddComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return Engine.Attach(this, (T)Activator.CreateInstance(typeof(T)));
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public string tag => owner.tag;
		public override string name { get => owner.name; set => owner.name = value; }

		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
		public T[] GetComponents<T>() where T : Component => owner.GetComponents<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				bool was = on;
				on = value;
				if (was && !value && this is MonoBehaviour) Engine.Call(this, "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.Later(this, methodName, null, time);
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
	}

	/// <summary>Position, rotation about z and scale; a child keeps its offset when its parent moves.</summary>
	public class Transform : Component
	{
		Transform up;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		Vector3 angles;

		float turn => (up == null ? 0 : up.turn) + angles.z;

		public Transform parent
		{
			get => up;
			set
			{
				var keep = position;
				float z = turn;
				up = value;
				position = keep;
				angles.z = z - (up == null ? 0 : up.turn);
			}
		}

		public Vector3 position
		{
			get => up == null ? localPosition : up.position + Turn(localPosition, up.turn);
			set => localPosition = up == null ? value : Turn(value - up.position, -up.turn);
		}

		/// <summary>Read as 0–360, as the engine gives them; written as they come.</summary>
		public Vector3 localEulerAngles
		{
			get => new Vector3(Mathf.Repeat(angles.x, 360f), Mathf.Repeat(angles.y, 360f), Mathf.Repeat(angles.z, 360f));
			set => angles = value;
		}

		public Quaternion rotation
		{
			set => angles = value.euler - new Vector3(0, 0, up == null ? 0 : up.turn);
		}

		public Vector3 right => Turn(new Vector3(1f, 0), turn);

		public void Translate(Vector3 translation) => position = position + Turn(translation, turn);
		public void Rotate(Vector3 eulers) => angles = angles + eulers;

		static Vector3 Turn(Vector3 v, float degrees)
		{
			double r = degrees * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(r) - v.y * Math.Sin(r)), (float)(v.x * Math.Sin(r) + v.y * Math.Cos(r)), v.z);
		}
	}
}
