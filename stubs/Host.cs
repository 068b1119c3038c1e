// A plain stand-in for the Unity engine: the host's side. What Unity's player does and no script
// calls stays here: scenes built by the host's builder, frames, the frame's input, messages to
// scripts, and a listing of what every object shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Host
	{
		public static string[] sceneNames;
		public static Action<int> sceneBuilder;
		public static bool quit;

		// The frame's input.
		public static Touch[] touches = new Touch[0];
		public static Vector3 mouse;
		public static bool mouseDown, mouseUp;
		public static string key;

		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> routines = new List<Coroutine> ();
		internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject> ();
		internal static int next = -1;
		internal static AsyncOperation loading;

		// A fresh start, as a new run of the game has.
		public static void Reset ()
		{
			objects.Clear ();
			routines.Clear ();
			doomed.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1;
			quit = false;
			next = -1;
			loading = null;
		}

		public static GameObject Make (string name)
		{
			var go = new GameObject (name);
			objects.Add (go);
			return go;
		}

		public static Component Add (GameObject go, Type type)
		{
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = go;
			go.components.Add (c);
			return c;
		}

		public static IEnumerable<Component> Components (GameObject go)
		{
			return go.components;
		}

		// Drops every object not kept by DontDestroyOnLoad, then builds the scene and wakes it.
		public static void Load (int index)
		{
			foreach (var go in objects.Where (g => !g.kept).ToArray ())
				Drop (go);
			Application.loadedLevelName = sceneNames[index];
			sceneBuilder (index);
			Wake ();
		}

		internal static void Wake ()
		{
			foreach (var b in Scripts ().Where (b => b.gameObject.activeSelf && !b.awake)) {
				b.awake = true;
				Call (b, "Awake");
			}
		}

		// One frame: Start where due, the given events, Update, the coroutines, then what waits for
		// the frame's end.
		public static void Frame (float seconds, Action events = null)
		{
			Time.deltaTime = seconds * Time.timeScale;
			var waiting = routines.ToArray ();
			foreach (var b in Scripts ().Where (b => b.live && !b.started)) {
				b.started = true;
				var routine = Call (b, "Start") as System.Collections.IEnumerator;
				if (routine != null)
					b.StartCoroutine (routine);
			}
			if (events != null)
				events ();
			foreach (var b in Scripts ().Where (b => b.live && b.started))
				Call (b, "Update");
			foreach (var c in waiting)
				c.Tick ();
			routines.RemoveAll (c => c.done);
			foreach (var go in doomed)
				Drop (go);
			doomed.Clear ();
			if (loading != null && loading.frames++ > 0) {
				next = loading.level;
				loading.isDone = true;
				loading = null;
			}
			if (next >= 0) {
				int index = next;
				next = -1;
				Load (index);
			}
			touches = new Touch[0];
			mouseDown = mouseUp = false;
			key = null;
		}

		// As SendMessage: the method on every script of the object, with the argument where it takes one.
		public static void Send (GameObject go, string method, object argument = null)
		{
			foreach (var c in go.components.ToArray ())
				Call (c, method, argument);
		}

		public static string Describe (GameObject go)
		{
			var t = go.transform;
			return go.name + (go.activeSelf ? "" : " (inactive)") + (go.kept ? " (kept)" : "") + " at " + t.position + " turned " + t.eulerAngles + ": "
				+ string.Join (", ", go.components.Skip (1).Select (c => c.Describe ()));
		}

		public static string Describe ()
		{
			var s = new StringBuilder ("Scene " + Application.loadedLevelName + Environment.NewLine);
			foreach (var go in objects)
				s.AppendLine (Describe (go));
			s.AppendLine ("Time.timeScale " + Time.timeScale);
			foreach (var k in PlayerPrefs.keys)
				s.AppendLine ("PlayerPrefs " + k.Key + " = " + k.Value);
			return s.ToString ();
		}

		// A script that throws is reported and the frame goes on.
		internal static void Report (Component c, Exception e)
		{
			Console.WriteLine ("Exception in " + c.GetType ().Name + " on " + c.gameObject.name + ": " + e.Message);
		}

		static void Drop (GameObject go)
		{
			go.gone = true;
			objects.Remove (go);
		}

		static MonoBehaviour[] Scripts ()
		{
			return objects.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToArray ();
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		static object Call (Component c, string name, object argument = null)
		{
			MethodInfo m;
			if (!methods.TryGetValue ((c.GetType (), name), out m))
				methods[(c.GetType (), name)] = m = c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || c.gameObject.gone)
				return null;
			try {
				return m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { argument });
			} catch (Exception e) {
				Report (c, e.InnerException ?? e);
				return null;
			}
		}
	}
}
