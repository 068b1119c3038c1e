// A plain stand-in for the Unity engine's components: each one holds what it shows or plays, and
// nothing is drawn or heard.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main {
			get { return Host.objects.Where (g => g.tag == "MainCamera" && g.activeSelf).Select (g => g.GetComponent<Camera> ()).FirstOrDefault (); }
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
	}

	// A cover over the screen, as opaque as its alpha.
	public class CanvasGroup : Behaviour
	{
		public float alpha = 1;

		internal override string Describe ()
		{
			return "CanvasGroup alpha " + alpha.ToString ("0.##");
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class GUITexture : Behaviour
	{
		// Its rectangle on the screen, in pixels.
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition, Camera camera = null)
		{
			// Only pixelInset is tested and the camera argument is ignored; Unity also places a
			// GUITexture by its transform position.
			return pixelInset.Contains (screenPosition);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		AudioClip playing;
		bool paused;

		public void Play ()
		{
			playing = clip;
			paused = false;
		}

		// Plays the clip without making it this source's clip.
		public void PlayOneShot (AudioClip clip)
		{
			// Unity plays a one-shot over the source's own clip; here it replaces what is reported
			// as playing.
			playing = clip;
			paused = false;
		}

		public void Stop ()
		{
			playing = null;
		}

		public void Pause ()
		{
			paused = true;
		}

		public void UnPause ()
		{
			paused = false;
		}

		internal override string Describe ()
		{
			if (playing == null)
				return "AudioSource silent" + (clip == null ? "" : ", holds " + clip.name);
			return "AudioSource " + (paused ? "holds paused " : "plays ") + playing.name;
		}
	}

	public class Animation : Behaviour
	{
		string played;

		public void Play (string animation)
		{
			played = animation;
		}

		internal override string Describe ()
		{
			return "Animation played " + (played ?? "nothing");
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";

		internal override string Describe ()
		{
			return "Text \"" + text + "\"" + (enabled ? " on" : " off");
		}
	}

	public class InputField : Behaviour
	{
		public string text = "";

		internal override string Describe ()
		{
			return "InputField \"" + text + "\"" + (enabled ? " on" : " off");
		}
	}
}
