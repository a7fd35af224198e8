// Stand-in for the Unity engine, not Unity itself: the scene and its frame step, which a host
// drives in Unity's place. It renders nothing; it calls the scripts by method name as Unity does,
// and records what happened for the host to print and the tests to read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>One thing that happened: spawn, destroy, sound, animation, level, quit, ad or error.</summary>
	public class Happening
	{
		public string kind;
		public Object subject;
		public string detail;

		public override string ToString()
		{
			return string.Join(" ", new[] { kind, subject == null ? null : subject.name, detail }.Where(s => !string.IsNullOrEmpty(s)));
		}
	}

	/// <summary>What a frame's OnGUI drew: a label, button or texture, with its text or texture name.</summary>
	public class Drawn
	{
		public string kind;
		public string text;
		public Rect rect;
		public Color color;

		public override string ToString()
		{
			return kind + " \"" + text + "\" " + rect + " " + color;
		}
	}

	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<Happening> log = new List<Happening>();
		public static readonly List<Drawn> drawn = new List<Drawn>();
		/// <summary>The text or texture name of the GUI button that the host holds pressed, or NAME@X,Y for the one whose rect starts there.</summary>
		public static string pressed;
		public static int frame;
		static readonly Dictionary<GameObject, float> destroyAt = new Dictionary<GameObject, float>();
		internal static string levelToLoad;

		public static void Reset()
		{
			objects.Clear();
			log.Clear();
			drawn.Clear();
			destroyAt.Clear();
			pressed = null;
			frame = 0;
			levelToLoad = null;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Time.time = 0;
			Input.Release();
			Input.acceleration = Vector3.zero;
			PlayerPrefs.DeleteAll();
			GUI.color = Color.white;
			Application.loadedLevelName = null;
		}

		public static void Record(string kind, Object subject, string detail)
		{
			log.Add(new Happening { kind = kind, subject = subject, detail = detail });
		}

		/// <summary>A GameObject kept out of the scene, for scripts to instantiate.</summary>
		public static GameObject Prefab(string name, string tag)
		{
			return new GameObject(name, false) { tag = tag };
		}

		/// <summary>Calls the method of that name on each script of the object that has it, as Unity does.</summary>
		public static void Call(GameObject go, string method, params object[] args)
		{
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
				Call(script, method, args);
		}

		static void Call(MonoBehaviour script, string method, object[] args)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null);
			if (m == null)
				return;
			try
			{
				m.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Record("error", script.gameObject, script.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
		}

		/// <summary>
		/// One frame: Start once before the first Update, then Update, the coroutines, the rigidbodies,
		/// LateUpdate and OnGUI on each script of each active object; then the destroys that are due
		/// and the level that was asked for.
		/// </summary>
		public static void Step(float frameTime)
		{
			frame++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour s in scripts)
				if (!s.started && s.gameObject.activeSelf)
				{
					s.started = true;
					Call(s, "Start", new object[0]);
				}
			EachActive(scripts, s => Call(s, "Update", new object[0]));
			EachActive(scripts, s => s.RunCoroutines());
			foreach (Rigidbody body in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
				body.transform.position += body.velocity * Time.deltaTime;
			EachActive(scripts, s => Call(s, "LateUpdate", new object[0]));
			drawn.Clear();
			EachActive(scripts, s => Call(s, "OnGUI", new object[0]));
			foreach (GameObject go in destroyAt.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
			{
				destroyAt.Remove(go);
				if (objects.Remove(go))
					Record("destroy", go, null);
			}
			if (levelToLoad != null)
			{
				objects.Clear();
				destroyAt.Clear();
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
			}
		}

		static void EachActive(List<MonoBehaviour> scripts, Action<MonoBehaviour> call)
		{
			foreach (MonoBehaviour s in scripts)
				if (s.started && s.gameObject.activeSelf)
					call(s);
		}

		internal static void Destroy(GameObject go, float t)
		{
			float due = Time.time + t;
			float earlier;
			if (!destroyAt.TryGetValue(go, out earlier) || due < earlier)
				destroyAt[go] = due;
		}

		internal static void Spawn(GameObject go)
		{
			objects.Add(go);
			Record("spawn", go, null);
		}
	}
}
