/*
 * Drives the game from typed lines. start resets the host, hands it the scene table and loads
 * scene 0. run turns one line into engine input or a method call, placed in one or more
 * 0.02-second frames. A line that throws is reported and reading goes on, and the tests call start
 * and run directly.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

//the host's part in place of Unity's player: loads scene 0, runs the frames and turns each typed
//line into what a player does (../shared/GAME.md, "Typed input").
public static class program {

	/// <summary>
	/// Seconds per frame, so "wait 1.9" runs 95 frames.
	/// </summary>
	const float frame = 0.02f;

	public static void Main () {
		start ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			try {
				run (line);
			} catch (Exception e) {
				Console.WriteLine ("cannot " + line + ": " + e.Message);
			}
		}
	}

	//a new run of the game.
	public static void start () {
		Host.Reset ();
		Host.sceneNames = scenes.names;
		Host.sceneBuilder = scenes.build;
		Host.Load (0);
	}

	public static void run (string line) {
		var w = line.Trim ().Split (' ', 2);
		var rest = w.Length > 1 ? w[1] : "";
		// For "click mute OnValueChanged true" this gives the object, the method and "true"; the
		// rest of a longer line stays in the third word.
		var a = rest.Split (' ', 3);
		switch (w[0]) {
		case "load":
			int index;
			Host.Load (int.TryParse (rest, out index) ? index : Array.IndexOf (scenes.names, rest));
			break;
		case "click":
			// The message goes inside a frame, after any due Start and before Update.
			Host.Frame (frame, () => Host.Send (find (a[0]), a[1], a.Length > 2 ? value (a[2]) : null));
			break;
		case "hit":
			// Made with new rather than Host.Make, so it joins no scene and only carries the tag.
			var collider = new GameObject ("collider") { tag = a[1] };
			Host.Frame (frame, () => Host.Send (find (a[0]), "OnCollisionEnter", new Collision { gameObject = collider }));
			break;
		case "type":
			// The text is everything after the object's name; a disabled field keeps its old text.
			Host.Frame (frame, () => { var field = find (a[0]).GetComponent<InputField> (); if (field.enabled) field.text = rest.Split (' ', 2)[1]; });
			break;
		case "key":
			Host.key = rest;
			Host.Frame (frame);
			break;
		case "mouse":
			Host.mouse = point (a);
			Host.mouseDown = true;
			Host.Frame (frame);
			// Down and up fall in two frames, since Frame clears the input at the end of each.
			Host.mouseUp = true;
			Host.Frame (frame);
			break;
		case "touch":
			Host.touches = new[] { new Touch { position = point (a), phase = TouchPhase.Began } };
			Host.Frame (frame);
			Host.touches = new[] { new Touch { position = point (a), phase = TouchPhase.Ended } };
			Host.Frame (frame);
			break;
		case "wait":
			for (int i = (int)Math.Round (float.Parse (rest, CultureInfo.InvariantCulture) / frame); i > 0 && !Host.quit; i--)
				Host.Frame (frame);
			break;
		case "show":
			Console.Write (Host.Describe ());
			break;
		default:
			Console.WriteLine ("commands: load, click, hit, type, key, mouse, touch, wait, show");
			break;
		}
	}

	public static GameObject find (string name) {
		// The newest object of that name wins, so an object of a newly loaded scene is found
		// before an older kept one.
		return Host.objects.FindLast (g => g.name == name) ?? throw new ArgumentException ("no object " + name);
	}

	static object value (string text) {
		int number;
		bool flag;
		// "1" gives an int and "true" a bool; anything else stays text.
		return int.TryParse (text, out number) ? number : bool.TryParse (text, out flag) ? flag : (object)text;
	}

	static Vector2 point (string[] a) {
		return new Vector2 (float.Parse (a[0], CultureInfo.InvariantCulture), float.Parse (a[1], CultureInfo.InvariantCulture));
	}
}
