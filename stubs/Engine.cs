// Stand-in for the Unity 4 player's frame loop and its static services (Time, Input, Screen, GUI,
// Application, PlayerPrefs, Debug). Messages are found by name on any script; there is no
// renderer, sound or device behind it. The host (the example) builds the scenes, sets the input
// and calls Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1 / 30f;
		public static List<GameObject> scene = new List<GameObject>();
		public static Func<string, Action> scenes = name => null;
		public static TextWriter output = Console.Out;
		public static bool quit;
		public static List<GuiItem> gui = new List<GuiItem>();
		internal static string pendingLoad;
		internal static List<Invocation> invokes = new List<Invocation>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<Object, float> destroys = new Dictionary<Object, float>(ReferenceEqualityComparer.Instance);
		static HashSet<Tuple<GameObject, GameObject>> contacts = new HashSet<Tuple<GameObject, GameObject>>();
		static Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		static int frameCount;

		internal class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }
		class Routine { public MonoBehaviour owner; public IEnumerator steps; public float due; public int frame; }

		// A new program: nothing loaded, time at 0, no input.
		public static void Reset()
		{
			Clear();
			quit = false;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
			Input.Clear();
			Random.rng = new System.Random(1);
		}

		public static IEnumerable<GameObject> Live() { return scene.Where(g => g.isActive && !g.dead); }

		// Prefabs stay out of the scene: they never update, collide or get found.
		public static void MakePrefab(GameObject g) { scene.Remove(g); }

		public static void Load(string name)
		{
			Action build = scenes(name);
			if (build == null) { output.WriteLine("no scene: " + name); return; }
			Clear();
			Application.loadedLevelName = name;
			build();
			foreach (GameObject g in Live().ToList()) Wake(g);
			foreach (MonoBehaviour b in Behaviours()) Begin(b);
			output.WriteLine("scene: " + name);
		}

		static void Clear()
		{
			scene.Clear(); gui.Clear(); invokes.Clear(); routines.Clear(); destroys.Clear(); contacts.Clear();
			pendingLoad = null;
		}

		internal static void Wake(GameObject g)
		{
			g.awake = true;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
			{
				Call(b, "Awake");
				Call(b, "Main");
			}
		}

		internal static void Enter(GameObject g)
		{
			scene.Add(g);
			if (g.isActive) Wake(g);
		}

		static List<MonoBehaviour> Behaviours() { return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				Begin(b);
				Call(b, message);
			}
		}

		static void Begin(MonoBehaviour b)
		{
			if (b.started) return;
			b.started = true;
			Call(b, "Start");
		}

		// One frame: Start, FixedUpdate, collisions, Update, invokes and coroutines, OnGUI, destroys, LoadLevel.
		public static void Frame()
		{
			frameCount++;
			// Every frame advances time by exactly frameTime times timeScale and runs FixedUpdate
			// once, whereas Unity measures the real frame time and runs FixedUpdate at its own
			// fixed step, zero or more times a frame.
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Each("FixedUpdate");
			Collide();
			Each("Update");
			RunInvokes();
			RunRoutines();
			gui.Clear();
			Each("OnGUI");
			foreach (KeyValuePair<Object, float> d in destroys.ToList())
				if (d.Value <= Time.time)
				{
					destroys.Remove(d.Key);
					Kill(d.Key);
				}
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				Load(name);
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			Tuple<Type, string> key = Tuple.Create(type, name);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				methods[key] = m;
			}
			return m;
		}

		// Calls a message by name; an IEnumerator result runs as a coroutine. False where the script has no such method.
		internal static bool Call(MonoBehaviour b, string name, object arg = null)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) return false;
			if (b.gone || !b.gameObject.isActive) return true;
			try
			{
				IEnumerator steps = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }) as IEnumerator;
				if (steps != null) Step(new Routine { owner = b, steps = steps });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.steps.MoveNext(); }
			catch (Exception e) { Debug.LogError(e); more = false; }
			routines.Remove(r);
			if (!more) return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.due = Time.time + (wait == null ? 0 : wait.seconds);
			r.frame = frameCount + 1;
			routines.Add(r);
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToList())
			{
				if (r.owner.gone) routines.Remove(r);
				else if (r.owner.gameObject.isActive && frameCount >= r.frame && Time.time >= r.due) Step(r);
			}
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float rate)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + delay, rate = rate });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToList())
			{
				if (i.owner.gone) invokes.Remove(i);
				if (!invokes.Contains(i) || !i.owner.gameObject.isActive || i.due > Time.time) continue;
				if (i.rate > 0) i.due += i.rate;
				else invokes.Remove(i);
				Call(i.owner, i.method);
			}
		}

		static bool Overlap(GameObject a, GameObject b)
		{
			Vector3 sa = a.GetComponent<BoxCollider>().size, sb = b.GetComponent<BoxCollider>().size;
			Vector3 pa = a.transform.position, pb = b.transform.position;
			// Contact here is any overlap of two box colliders in x and y, with z ignored and no
			// Rigidbody needed; in Unity the boxes must overlap on all three axes and collision
			// messages need a Rigidbody on one of the objects.
			return Math.Abs(pa.x - pb.x) < (sa.x + sb.x) / 2 && Math.Abs(pa.y - pb.y) < (sa.y + sb.y) / 2;
		}

		static void Collide()
		{
			List<GameObject> boxes = Live().Where(g => g.GetComponent<BoxCollider>() != null).ToList();
			HashSet<Tuple<GameObject, GameObject>> now = new HashSet<Tuple<GameObject, GameObject>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap(boxes[i], boxes[j])) now.Add(Tuple.Create(boxes[i], boxes[j]));
			List<Tuple<GameObject, GameObject>> entered = now.Where(p => !contacts.Contains(p)).ToList();
			List<Tuple<GameObject, GameObject>> left = contacts.Where(p => !now.Contains(p) && p.Item1 != null && p.Item2 != null).ToList();
			contacts = now;
			foreach (Tuple<GameObject, GameObject> p in entered) { Touch(p.Item1, p.Item2, "OnCollisionEnter"); Touch(p.Item2, p.Item1, "OnCollisionEnter"); }
			foreach (Tuple<GameObject, GameObject> p in left) { Touch(p.Item1, p.Item2, "OnCollisionExit"); Touch(p.Item2, p.Item1, "OnCollisionExit"); }
		}

		static void Touch(GameObject g, GameObject other, string message)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				Call(b, message, new Collision { gameObject = other });
		}

		internal static void DestroyLater(Object obj, float t)
		{
			if (obj == null) return;
			float due = Time.time + t, was;
			if (!destroys.TryGetValue(obj, out was) || due < was) destroys[obj] = due;
		}

		static void Kill(Object obj)
		{
			GameObject g = obj as GameObject;
			if ((object)g != null)
			{
				g.dead = true;
				scene.Remove(g);
				return;
			}
			Component c = (Component)obj;
			c.removed = true;
			c.gameObject.components.Remove(c);
		}
	}

	public class GuiItem
	{
		public string kind, text;
		public Rect rect;
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	// Set by the host, one frame at a time.
	public static class Input
	{
		public static List<Touch> touchList = new List<Touch>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool mouseDown;
		public static Vector3 mousePosition;

		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static int touchCount { get { return touchList.Count; } }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		internal static void Clear() { touchList.Clear(); axes.Clear(); keys.Clear(); mouseDown = false; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1366 by 768 screen, unlike Unity, which reports the size of the actual display
		/// or window.
		/// </summary>
		public static int width = 1366, height = 768;
	}

	// Records what is drawn for the host to print; a button is pressed on the frame the mouse goes down in it.
	public static class GUI
	{
		static void Draw(string kind, Rect r, string text) { Engine.gui.Add(new GuiItem { kind = kind, text = text, rect = r }); }
		public static void Box(Rect position, string text) { Draw("box", position, text); }
		public static void Box(Rect position, string text, GUIStyle style) { Draw("box", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("label", position, text); }
		public static void Label(Rect position, Texture image) { Draw("label", position, image == null ? "" : image.name); }
		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", position, text);
			return Input.mouseDown && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>
		/// Always Android here, whatever the machine, unlike Unity, which reports the platform the
		/// player runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		/// <summary>
		/// Only prints the address, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.output.WriteLine("open " + url); }

		public static void Quit()
		{
			Engine.quit = true;
			Engine.output.WriteLine("quit");
		}
	}

	// Kept in a plain key=value file named by the host.
	public static class PlayerPrefs
	{
		public static SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }

		public static void Load(string path)
		{
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
			}
		}

		public static void Save(string path)
		{
			if (path != null) File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Log and LogError both write plain text to standard error, while Unity sends them to its
		/// console and log with their log type.
		/// </summary>
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
		/// <summary>
		/// Does nothing here; Unity draws the line in the editor's Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}
}
