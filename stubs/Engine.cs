// A plain stand-in for the Unity engine, which no registry serves: objects, scripts, time, input and
// stored settings, with only the members that the game's scripts call. Host.cs is the host's side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A copy of the object and its components' field values, which then starts like any new object.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here and the rotation is ignored; Unity also takes a
			// component and applies the rotation.
			var from = (GameObject)original;
			var copy = Host.Make (from.name + "(Clone)");
			copy.tag = from.tag;
			copy.SetActive (from.activeSelf);
			foreach (var c in from.components.Skip (1)) {
				var k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				k.started = k.awake = false;
				copy.components.Add (k);
			}
			copy.transform.position = position;
			Host.Wake ();
			return copy;
		}

		// Gone at the end of the frame.
		public static void Destroy (Object obj)
		{
			// Only GameObjects can go here, as a component fails the cast; Unity's Destroy also
			// removes a single component.
			Host.doomed.Add ((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		public static Object[] FindObjectsOfType (Type type)
		{
			var found = Host.objects.Where (g => g.activeSelf).SelectMany (g => g.components).Where (type.IsInstanceOfType).ToArray ();
			var typed = Array.CreateInstance (type, found.Length);
			found.CopyTo (typed, 0);
			return (Object[])typed;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal bool kept, gone;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Host.Add (this, typeof(Transform));
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> ()
		{
			return (T)(object)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public static GameObject Find (string name)
		{
			return Host.objects.Find (g => g.name == name && g.activeSelf);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started, awake;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual string Describe ()
		{
			return GetType ().Name;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		internal override string Describe ()
		{
			return base.Describe () + (enabled ? " on" : " off");
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool live { get { return enabled && gameObject.activeSelf && !gameObject.gone; } }

		// Runs to the first yield at once; the rest runs as the frames go by.
		public void StartCoroutine (IEnumerator routine)
		{
			if (!gameObject.activeSelf) {
				Debug.Log ("Coroutine couldn't be started because " + gameObject.name + " is inactive");
				return;
			}
			var c = new Coroutine { owner = this, body = routine };
			Host.routines.Add (c);
			c.Step ();
		}

		public void StopAllCoroutines ()
		{
			Host.routines.ForEach (c => c.done |= c.owner == this);
		}

		public void StopCoroutine (string methodName)
		{
			Host.routines.ForEach (c => c.done |= c.owner == this && c.body.GetType ().Name.StartsWith ("<" + methodName + ">"));
		}
	}

	sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal float wait;
		internal AsyncOperation load;
		internal bool done;

		// Waits count scaled time; the coroutine of an object made inactive or destroyed ends.
		internal void Tick ()
		{
			done |= !owner.gameObject.activeSelf || owner.gameObject.gone;
			if (done || (load != null && !load.isDone))
				return;
			wait -= Time.deltaTime;
			if (wait <= 1e-4f)
				Step ();
		}

		internal void Step ()
		{
			try {
				done = !body.MoveNext ();
			} catch (Exception e) {
				Host.Report (owner, e);
				done = true;
			}
			var w = body.Current as WaitForSeconds;
			wait = w == null ? 0 : w.seconds;
			load = body.Current as AsyncOperation;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		internal int level, frames;
		internal bool isDone;
	}

	public class Transform : Component
	{
		public Vector3 position;
		internal Vector3 eulerAngles;

		public void Translate (Vector3 translation)
		{
			// Adds the offset along world axes; Unity's Translate without a space argument moves
			// along the object's own axes, which agree only while it is unrotated.
			position = position + translation;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			// Each angle is added per axis and cut back by remainder, so -30 stays -30; Unity
			// turns about the object's own axes and reports eulerAngles from 0 to 360.
			eulerAngles = new Vector3 ((eulerAngles.x + xAngle) % 360, (eulerAngles.y + yAngle) % 360, (eulerAngles.z + zAngle) % 360);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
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

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	// Only the identity rotation is ever asked for.
	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Clamp01 (float value)
		{
			return Math.Clamp (value, 0f, 1f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}

		// The upper bound is left out.
		public static int Range (int min, int max)
		{
			return max > min ? random.Next (min, max) : min;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// What the host set for the frame.
	public static class Input
	{
		public static Touch[] touches { get { return Host.touches; } }
		public static int touchCount { get { return Host.touches.Length; } }
		public static Vector3 mousePosition { get { return Host.mouse; } }

		public static Touch GetTouch (int index)
		{
			return Host.touches[index];
		}

		public static bool GetMouseButtonDown (int button)
		{
			// Only button 0 can report a press here; Unity reports the other buttons too.
			return button == 0 && Host.mouseDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && Host.mouseUp;
		}

		public static bool GetKeyDown (string name)
		{
			return Host.key == name;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> keys = new SortedDictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object v;
			return keys.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object v;
			return keys.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			keys[key] = value;
		}

		public static void SetString (string key, string value)
		{
			keys[key] = value ?? "";
		}

		public static void DeleteKey (string key)
		{
			keys.Remove (key);
		}

		public static void DeleteAll ()
		{
			keys.Clear ();
		}

		public static void Save ()
		{
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// The scene changes at the end of the frame.
		public static void LoadLevel (int index)
		{
			Host.next = index;
		}

		// Done at the end of the next frame.
		public static AsyncOperation LoadLevelAsync (string levelName)
		{
			return Host.loading = new AsyncOperation { level = Array.IndexOf (Host.sceneNames, levelName) };
		}

		public static void Quit ()
		{
			Host.quit = true;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// The scripts import this namespace and call nothing in it.
	public static class SceneManager
	{
	}
}
