/*
 * Builds each scene's objects for the host, which calls build from Host.Load after dropping the
 * old objects. Every scene gets a camera tagged for Camera.main, scenes 0 and 1 a music source,
 * and each scene its own scripts with the values set here. wire then fills every public object
 * field still null, making named objects on demand, so it has to run after the scene's own objects
 * exist.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

//the host's part in place of Unity's scenes: builds each scene's objects and gives the scripts
//what the Inspector gives them (../shared/GAME.md, "Scenes, in build order").
public static class scenes {

	/// <summary>
	/// Index order is the build order; "load try" finds 2 through Array.IndexOf.
	/// </summary>
	public static readonly string[] names = { "thesis splash screen", "thesissample", "try" };

	public static void build (int index) {
		make ("Main Camera", typeof(Camera), typeof(AudioListener)).tag = "MainCamera";
		if (index < 2)
			make ("music", typeof(AudioSource), typeof(audio)).GetComponent<AudioSource> ().clip = clip ("menu theme");
		if (index == 0) {
			make ("_manager", typeof(fadeIn));
			// The splash scene moves on to index 1, the menu.
			make ("splash", typeof(fadeoutLoadLevel)).GetComponent<fadeoutLoadLevel> ().changescene = 1;
		} else if (index == 1) {
			make ("menu", typeof(menuscript), typeof(loadlevel), typeof(backButton), typeof(menuscript3));
			make ("arcade", typeof(playArcade));
			make ("mute", typeof(muteAudio));
			make ("leaderboard", typeof(showLeaderboard));
		} else {
			game ();
		}
		wire ();
	}

	static void game () {
		var cl = make ("classlib", typeof(classlib)).GetComponent<classlib> ();
		// Every public array field of classlib gets three slots: zeros for int arrays, empty
		// strings otherwise.
		foreach (var f in typeof(classlib).GetFields ().Where (f => f.FieldType.IsArray))
			f.SetValue (cl, f.FieldType == typeof(int[]) ? (object)new int[3] : new[] { "", "", "" });

		var game = make ("game", typeof(menuscript2), typeof(AudioSource));
		var menu = game.GetComponent<menuscript2> ();
		menu.aud = game.GetComponent<AudioSource> ();
		// Nine clips, song 0 to song 8, named so the listings show which one plays.
		menu.audioClip = Enumerable.Range (0, 9).Select (i => clip ("song " + i)).ToArray ();

		var pn = new Animation[4];
		for (int i = 1; i <= 4; i++) {
			// pushNote1 to pushNote4 are looked up by name, and each lane's script gets that
			// lane's own Animation through its pushnote field.
			var push = typeof(pushNote1).Assembly.GetType ("pushNote" + i);
			var lane = make ("pnote" + i, typeof(Animation), push);
			pn[i - 1] = lane.GetComponent<Animation> ();
			push.GetField ("pushnote").SetValue (lane.GetComponent (push), pn[i - 1]);
		}
		// A 100-pixel square from x 300, so a touch at (350, 50) lands on pnote4.
		screen ("pnote4", 300);
		for (int i = 1; i <= 4; i++) {
			var move = make ("lane" + i, typeof(btnMove)).GetComponent<btnMove> ();
			// Lane i sets only its own pnote flag; all four share the same four animations.
			typeof(btnMove).GetField ("pnote" + i).SetValue (move, true);
			move.pn = pn;
		}
		make ("touchpad", typeof(anotherPushNote));
		for (int i = 1; i <= 3; i++)
			screen ("note" + i, 100 * (i - 1));

		var perfect = make ("perfect", typeof(combo), typeof(perfectscore), typeof(AudioSource));
		var hit = perfect.GetComponent<combo> ();
		hit.score = 100;
		hit.audioClip = new[] { clip ("hit") };
		hit.aud = perfect.GetComponent<AudioSource> ();
		hit.YourScore = part ("yourscore", typeof(Text)) as Text;
		hit.Lives = part ("livescore", typeof(Text)) as Text;
		make ("good", typeof(goodscore));
		make ("missbox", typeof(missedCombo), typeof(missedscore), typeof(whenNoteCollideInBox), typeof(collisionMissed));
		var note = make ("note", typeof(fallingnote), typeof(onCollision));
		note.tag = "note_collider";
		var spawner = make ("spawner", typeof(spawnObject)).GetComponent<spawnObject> ();
		// The note both falls in the scene and is what the spawner copies.
		spawner.prefab = note;
		spawner.timeDelay = 1;
		make ("band", typeof(AudioSource), typeof(startMusic)).GetComponent<startMusic> ().aud = clip ("count in");
		make ("disc", typeof(rotator)).GetComponent<rotator> ().zspeed = 90;
	}

	//every other field of an engine type gets an object named like the field, one a name;
	//a field typed as one of the scripts gets the scene's one.
	static void wire () {
		// The ToArray snapshot is needed because obj and part add objects during the loop. A field
		// typed as a script takes the first active component of that type; a GameObject field
		// takes the object named like the field.
		foreach (var c in Host.objects.ToArray ().SelectMany (Host.Components).OfType<MonoBehaviour> ())
			foreach (var f in c.GetType ().GetFields ())
				if (f.GetValue (c) == null && typeof(UnityEngine.Object).IsAssignableFrom (f.FieldType) && !f.IsStatic)
					f.SetValue (c, f.FieldType.Assembly != typeof(GameObject).Assembly ? UnityEngine.Object.FindObjectsOfType (f.FieldType)[0]
						: f.FieldType == typeof(GameObject) ? obj (f.Name) : part (f.Name, f.FieldType));
	}

	static GameObject make (string name, params Type[] types) {
		var go = Host.Make (name);
		foreach (var t in types)
			Host.Add (go, t);
		return go;
	}

	static GameObject obj (string name) {
		// Reuses the newest object of that name, so fields with the same name share one object.
		return Host.objects.FindLast (g => g.name == name) ?? Host.Make (name);
	}

	static Component part (string name, Type type) {
		var go = obj (name);
		return go.GetComponent (type) ?? Host.Add (go, type);
	}

	static void screen (string name, float x) {
		((GUITexture)part (name, typeof(GUITexture))).pixelInset = new Rect (x, 0, 100, 100);
	}

	static AudioClip clip (string name) {
		// Only the name matters: AudioSource.Describe prints it.
		return new AudioClip { name = name };
	}
}
