/*
 * Plays the game through program.run with typed commands in xUnit tests, then asserts on the
 * host's objects, texts, PlayerPrefs and time scale. The play base constructor clears a static
 * flag of audio and calls program.start, so every test begins at scene 0 with no stored settings.
 * Parallel runs are switched off because Host, Time and PlayerPrefs are static and shared by all
 * tests. Helpers look objects up through program.find, which takes the newest of a name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

//each test is a new run of the game, played through the example's typed input.
public abstract class play {

	protected play () {
		// Host.Reset clears objects and settings but not the scripts' own statics, so this flag is
		// set back to false here or a value left by an earlier test would carry over.
		typeof(audio).GetField ("AudioBegin", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, false);
		program.start ();
	}

	protected static void run (params string[] lines) {
		foreach (var line in lines)
			program.run (line);
	}

	protected static void round (string mode, string song, string instrument, string difficulty) {
		// Four clicks on the game object, each in its own frame: mode, song, instrument,
		// difficulty.
		run ("load 2", "click game " + mode, "click game " + song, "click game " + instrument, "click game " + difficulty);
	}

	protected static void hits (int count, string line) {
		run (Enumerable.Repeat (line, count).ToArray ());
	}

	/// <summary>
	/// Console output is captured only for these lines, and the old writer comes back even if a
	/// line throws.
	/// </summary>
	protected static string logged (params string[] lines) {
		var was = Console.Out;
		var log = new StringWriter ();
		Console.SetOut (log);
		try {
			run (lines);
		} finally {
			Console.SetOut (was);
		}
		return log.ToString ();
	}

	protected static GameObject find (string name) { return program.find (name); }
	protected static string show (string name) { return Host.Describe (find (name)); }
	protected static bool on (string canvas) { return find (canvas).GetComponent<Canvas> ().enabled; }
	protected static string text (string name) { return find (name).GetComponent<Text> ().text; }
	protected static bool active (string name) { return find (name).activeSelf; }
	/// <summary>
	/// A destroyed object counts as gone only after the frame that destroyed it has ended.
	/// </summary>
	protected static bool gone (string name) { return !Host.objects.Any (g => g.name == name); }
	protected static classlib cl { get { return find ("classlib").GetComponent<classlib> (); } }
}

public class jobs : play {

	[Fact]
	public void splash_starts_the_theme_fades_out_and_loads_the_menu_while_the_theme_plays_on () {
		// fadeIn starts at alpha 1 and drops 0.8 per second, so the cover is clear after 1.25 s,
		// well inside these 95 frames.
		run ("wait 1.9");
		Assert.Contains ("silent", show ("music"));
		Assert.Equal (0, find ("cover").GetComponent<CanvasGroup> ().alpha);
		run ("wait 0.2");
		Assert.Contains ("plays menu theme", show ("music"));
		run ("wait 4.5");
		Assert.Equal ("thesis splash screen", Application.loadedLevelName);
		// Still the splash scene at 6.6 s, and the cover is partly back, so the fade-out is under
		// way.
		Assert.InRange (find ("cover").GetComponent<CanvasGroup> ().alpha, 0.3f, 0.7f);
		run ("wait 1");
		Assert.Equal ("thesissample", Application.loadedLevelName);
		// The splash scene's music object survived the load, still playing; show("music") finds
		// the menu's own newer music object, which is silent.
		Assert.Contains ("(kept) at (0, 0, 0) turned (0, 0, 0): AudioSource plays menu theme", Host.Describe ());
		Assert.Contains ("silent", show ("music"));
	}

	[Fact]
	public void main_menu_opens_and_arcade_switches_to_the_arcade_menu () {
		run ("load 1", "click arcade OnMouseDown");
		Assert.True (on ("arcademenu"));
		Assert.False (on ("mainmenu"));
		run ("click menu startArcade");
		Assert.True (on ("mainmenu"));
	}

	[Fact]
	public void loading_by_name_in_the_background_and_by_build_index () {
		// The background load is done at the end of the frame after the click: the click's frame
		// raises its frame count from 0 to 1, and the next frame loads.
		run ("load 1", "click menu apploadtry");
		Assert.True (active ("waitpanel"));
		Assert.Equal ("thesissample", Application.loadedLevelName);
		run ("wait 0.02");
		Assert.Equal ("try", Application.loadedLevelName);
		// LoadLevel by index takes effect at the end of the click's own frame.
		run ("click game apploadlevel 1");
		Assert.Equal ("thesissample", Application.loadedLevelName);
		run ("click menu appLoadLevel 2", "click game apploadlevel 1", "click menu loadlevelel 0");
		Assert.Equal ("thesis splash screen", Application.loadedLevelName);
		run ("load 1", "click menu apploadlevel 2");
		Assert.Equal ("try", Application.loadedLevelName);
	}

	[Fact]
	public void quit_from_the_menu_and_from_the_game () {
		run ("load 1", "click menu exitgame");
		Assert.True (Host.quit);
		// A fresh run clears Host.quit, so the second check is not left over from the first.
		program.start ();
		run ("load 2", "click game exitGame");
		Assert.True (Host.quit);
	}

	[Fact]
	public void reset_asks_first_and_yes_erases_every_key () {
		PlayerPrefs.SetInt ("Top11", 500);
		run ("load 1", "click menu resetall");
		Assert.True (active ("confirm"));
		run ("click menu no");
		Assert.False (active ("confirm"));
		Assert.Equal (500, PlayerPrefs.GetInt ("Top11"));
		// After yes, Describe lists no PlayerPrefs lines, so every key is gone, not only Top11.
		run ("click menu resetall", "click menu yes");
		Assert.False (active ("confirm"));
		Assert.DoesNotContain ("PlayerPrefs", Host.Describe ());
	}

	[Fact]
	public void mute_holds_each_scenes_listener_to_the_toggle () {
		// value turns "true" into a bool, so the toggle handler gets true.
		run ("load 1", "click mute OnValueChanged true");
		Assert.False (find ("Main Camera").GetComponent<AudioListener> ().enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("mute"));
		// Two frames in scene 2, so the new scripts have run Start and one Update.
		run ("load 2", "wait 0.04");
		Assert.False (find ("Main Camera").GetComponent<AudioListener> ().enabled);
		run ("click mute OnValueChanged false");
		Assert.True (find ("Main Camera").GetComponent<AudioListener> ().enabled);
		Assert.Equal (0, PlayerPrefs.GetInt ("mute"));
		program.start ();
		// Stored before the menu loads, so the listener is muted from the stored setting alone.
		PlayerPrefs.SetInt ("mute", 1);
		run ("load 1", "wait 0.04");
		Assert.False (find ("Main Camera").GetComponent<AudioListener> ().enabled);
	}

	[Fact]
	public void stored_choices_are_read_with_0_where_unset () {
		PlayerPrefs.SetInt ("music", 3);
		PlayerPrefs.SetInt ("mode", 1);
		PlayerPrefs.SetInt ("difficulty", 2);
		run ("load 1", "wait 0.02");
		var m = find ("menu").GetComponent<menuscript3> ();
		// instruments was never stored, so it reads 0.
		Assert.Equal ((3, 1, 2, 0), (m.music1, m.mode1, m.difficulty1, m.instruments1));
	}

	[Fact]
	public void leaderboard_shows_each_songs_top_three_as_it_changes () {
		run ("load 1", "wait 0.02");
		// Stored after the first frame, so the leaderboard texts pick up changes on later frames.
		PlayerPrefs.SetInt ("Top27", 900);
		PlayerPrefs.SetString ("Top27n", "ANN");
		run ("wait 0.02");
		Assert.Equal ("900", text ("p32"));
		Assert.Equal ("2.ANN", text ("p32n"));
		Assert.Equal ("0", text ("p31"));
		Assert.Equal ("1.", text ("m11n"));
	}

	[Fact]
	public void game_menus_lead_from_mode_to_a_round () {
		run ("load 2", "wait 0.02");
		Assert.True (on ("arcademenu"));
		Assert.Contains ("plays song 0", show ("game"));
		run ("click game startversus");
		Assert.True (on ("musicmenu"));
		Assert.True (find ("enemyscore").GetComponent<Text> ().enabled);
		run ("click game startrock1");
		Assert.True (on ("instrumentsmenu"));
		run ("click game startdrums");
		Assert.True (on ("difficultymenu"));
		run ("click game startMed");
		Assert.True (active ("bg4") && active ("note2m") && active ("note4m") && !active ("note1h"));
		Assert.True (on ("scoremenu") && !on ("difficultymenu"));
		Assert.Equal ("0", text ("yourscore"));
		Assert.Equal ("0", text ("enemyscore"));
		// The song and lanes start between 0.9 and 1.1 s after the difficulty is chosen.
		run ("wait 0.9");
		Assert.False (active ("pnote2"));
		Assert.Contains ("silent", show ("game"));
		run ("wait 0.2");
		Assert.True (active ("pnote2") && active ("pnote4") && !active ("pnote1"));
		Assert.True (find ("x1").GetComponent<Text> ().enabled && !find ("x2").GetComponent<Text> ().enabled);
		Assert.Contains ("plays song 3", show ("game"));
	}

	[Fact]
	public void pause_stops_time_and_audio_in_a_round_only () {
		// Outside a round, onPause leaves the time scale at 1 and the pause menu off.
		run ("load 2", "click game onPause");
		Assert.Equal (1, Time.timeScale);
		Assert.False (on ("pausemenu"));
		round ("startarcade", "startpop1", "startguitar", "startHard");
		run ("key escape");
		Assert.Equal (0, Time.timeScale);
		Assert.True (on ("pausemenu") && !on ("scoremenu"));
		Assert.Contains ("holds paused song 5", show ("game"));
		// With timeScale 0 every frame's deltaTime is 0, so waits never count down and the lanes
		// stay off through 5 s.
		run ("wait 5");
		Assert.False (active ("pnote1"));
		run ("click game onresume");
		Assert.Equal (1, Time.timeScale);
		Assert.True (on ("scoremenu") && !on ("pausemenu") && active ("bg1"));
		Assert.Contains ("plays song 5", show ("game"));
		// After a round has run its course and tryagain restarts it, escape can pause again.
		run ("wait 1.3", "hit perfect note_collider", "wait 181", "click game tryagain", "key escape");
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void round_ends_after_the_song_with_the_results () {
		round ("startarcade", "startpop1", "startguitar", "startHard");
		// 2 + 179 s after the difficulty the end menu is still off; it is on one second later.
		run ("wait 2", "hit perfect note_collider", "hit good note_collider", "hit missbox note_collider", "wait 179");
		Assert.False (active ("note1h"));
		Assert.False (on ("endmenu"));
		run ("wait 1");
		Assert.True (on ("endmenu"));
		Assert.Equal ("CONGRATULATIONS!", text ("title"));
		// One perfect hit scores 100; the other five numbers are counts from the round.
		Assert.Equal (new[] { "100", cl.enemyscore.ToString (), "2", "1", "1", "1", "1" },
			Enumerable.Range (1, 7).Select (i => text ("t" + i)));
	}

	[Theory]
	[InlineData ("startEasy", 25)]
	[InlineData ("startMed", 15)]
	[InlineData ("startHard", 10)]
	public void game_over_when_the_difficultys_lives_run_out (string difficulty, int lives) {
		round ("startarcade", "startpop1", "startguitar", difficulty);
		run ("wait 1.3");
		// One miss short of the difficulty's lives leaves exactly 1.
		hits (lives - 1, "hit missbox note_collider");
		Assert.Equal ("1", text ("livescore"));
		Assert.False (on ("endmenu"));
		run ("hit missbox note_collider");
		Assert.True (on ("endmenu"));
		Assert.Equal ("GAME OVER!", text ("title"));
		Assert.True (active ("gameober") && !active ("backtomode"));
	}

	[Theory]
	[InlineData (7, "700 600A 400B")]
	[InlineData (5, "600A 500 400B")]
	[InlineData (3, "600A 400B 300")]
	[InlineData (2, "600A 400B 200C")]
	public void high_score_enters_the_songs_top_three_and_shifts_those_below (int perfect, string table) {
		int score = 600;
		foreach (var name in new[] { "A", "B", "C" }) {
			// Seeds Top15, Top25 and Top35 as 600 A, 400 B and 200 C; name[0] - 'A' + 1 turns A,
			// B, C into ranks 1, 2, 3.
			PlayerPrefs.SetInt ("Top" + (name[0] - 'A' + 1) + "5", score);
			PlayerPrefs.SetString ("Top" + (name[0] - 'A' + 1) + "5n", name);
			score -= 200;
		}
		round ("startarcade", "startpop1", "startguitar", "startHard");
		run ("wait 1.3");
		hits (perfect, "hit perfect note_collider");
		run ("wait 183");
		// Each perfect hit is worth 100. So 700 takes rank 1 and shifts both down, 500 goes
		// between A and B, and 300 takes rank 3 and drops C. 200 only ties C and the table stays
		// as seeded. The new entry's name is still empty.
		Assert.Equal (table, string.Join (" ", new[] { 1, 2, 3 }.Select (r => PlayerPrefs.GetInt ("Top" + r + "5") + PlayerPrefs.GetString ("Top" + r + "5n"))));
		// The name field opens only when the score entered the table, that is for more than 2
		// hits.
		Assert.Equal (perfect > 2, find ("namess").GetComponent<InputField> ().enabled);
	}

	[Fact]
	public void again_replays_the_same_round_from_a_cleared_score () {
		round ("startarcade", "startmetal1", "startdrums", "startMed");
		// Both buttons clear the score to 0, silence the song and replay the same round with the
		// same lanes.
		foreach (var again in new[] { "tryagain", "restart" }) {
			run ("wait 1.1", "hit perfect note_collider", "wait 0.02");
			Assert.Equal ("100", text ("yourscore"));
			run ("click game " + again);
			Assert.Equal ("0", text ("yourscore"));
			Assert.Contains ("silent", show ("game"));
			run ("wait 1.1");
			Assert.Contains ("plays song 1", show ("game"));
			Assert.True (active ("bg4") && active ("note2m") && active ("pnote4") && !active ("pnote1"));
		}
	}

	[Fact]
	public void backend_returns_to_the_song_menu_or_draws_the_bonus_round_and_the_secret_song_keeps_its_lives () {
		round ("startarcade", "startmetal2", "startbass", "startEasy");
		run ("wait 1.3", "hit missbox note_collider");
		Assert.Equal (new[] { 1, 1 }, new[] { cl.maxnotes, cl.missedscore });
		var bonus = find ("comboBonus").GetComponent<Text> ();
		// Each press either goes back to the song menu with song 0, or draws the bonus round; 80
		// presses give up.
		for (int press = 0; press < 80 && !bonus.enabled; press++) {
			run ("click game backend");
			Assert.True (bonus.enabled || on ("musicmenu") && show ("game").Contains ("plays song 0"));
		}
		Assert.Equal ("BONUS ROUND", bonus.text);
		Assert.Equal (new[] { 0, 0 }, new[] { cl.maxnotes, cl.missedscore });
		Assert.True (on ("scoremenu") && !on ("musicmenu"));
		Assert.Contains ("plays song 8", show ("game"));
		// The BONUS ROUND text stays on for 1.9 s and is off by 2.1 s while song 8 plays on.
		run ("wait 1.9");
		Assert.True (bonus.enabled);
		run ("wait 0.2");
		Assert.False (bonus.enabled);
		Assert.Contains ("plays song 8", show ("game"));
		run ("click game backend");
		Assert.True (on ("musicmenu"));
		Assert.Contains ("plays song 0", show ("game"));
		run ("click game secret", "click game startguitar", "click game startHard", "wait 1.3");
		Assert.Contains ("plays song 8", show ("game"));
		// Hard gives 10 lives, and after 12 misses it still shows 10, so the secret song takes no
		// lives.
		hits (12, "hit missbox note_collider");
		Assert.Equal ("10", text ("livescore"));
		Assert.False (on ("endmenu"));
	}

	[Fact]
	public void note_hit_counts_the_combo_and_scores () {
		round ("startarcade", "startpop1", "startguitar", "startHard");
		run ("wait 2", "hit perfect note_collider");
		Assert.Equal ("1", text ("Combo"));
		Assert.Equal ("100", text ("yourscore"));
		// The rival's score after a hit is one of three values.
		Assert.Contains (text ("enemyscore"), new[] { "0", "300", "500" });
		Assert.True (on ("combomenu"));
		Assert.Contains ("plays hit", show ("perfect"));
		run ("wait 0.3");
		Assert.False (on ("combomenu"));
		// Two more hits make a combo of 3; the miss resets it, and the last hit starts again at 1
		// while the best stays 3.
		run ("hit perfect note_collider", "hit perfect note_collider", "wait 0.1", "hit missbox note_collider", "hit perfect note_collider");
		Assert.Equal ("1", text ("Combo"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Max Combo"));
		Assert.Equal ("3", text ("maxcombo"));
	}

	[Fact]
	public void note_missed_breaks_the_combo_and_takes_a_life () {
		round ("startarcade", "startpop1", "startguitar", "startMed");
		run ("wait 2", "hit perfect note_collider");
		int rival = cl.enemyscore;
		run ("hit missbox note_collider");
		Assert.Equal (0, cl.comboint);
		Assert.Contains (cl.enemyscore - rival, new[] { 0, 300, 500 });
		// Medium starts with 15 lives, so one miss leaves 14.
		Assert.Equal ("14", text ("livescore"));
		Assert.Equal ((1, 2), (PlayerPrefs.GetInt ("missed notes"), cl.maxnotes));
		Assert.True (on ("missedmenu"));
		run ("wait 0.5");
		Assert.False (on ("missedmenu"));
		// A box_collider tag turns go on, and a note's tag turns it off again.
		run ("hit missbox box_collider");
		Assert.True (active ("go"));
		run ("hit missbox note_collider");
		Assert.False (active ("go"));
	}

	[Fact]
	public void good_and_perfect_count_notes_only () {
		// The box_collider hit on good counts for nothing: two good, one perfect.
		run ("load 2", "hit good note_collider", "hit good note_collider", "hit good box_collider", "hit perfect note_collider", "wait 0.02");
		Assert.Equal ((2, 1), (PlayerPrefs.GetInt ("Good"), PlayerPrefs.GetInt ("perfect")));
	}

	[Theory]
	[InlineData ("box_collider", true)]
	[InlineData ("missed_note", true)]
	[InlineData ("good_note", true)]
	[InlineData ("perfect_note", true)]
	[InlineData ("note_eraser", true)]
	[InlineData ("note_collider", false)]
	public void notes_leave_on_their_tags (string tag, bool leaves) {
		// The note goes on any of the five other tags; gone is checked after the frame has ended.
		run ("load 2", "hit note " + tag);
		Assert.Equal (leaves, gone ("note"));
	}

	[Fact]
	public void lanes_log_touches_and_play_their_animations () {
		var log = logged ("load 2", "touch 50 50", "mouse 250 99");
		// The touch at (50, 50) falls in note1's square and the mouse at (250, 99) in note3's, by
		// the rectangles scenes gives them.
		Assert.Equal (new[] { "note 1", "note 3" }, log.Split ('\n', StringSplitOptions.RemoveEmptyEntries));
		string[] start = { "finalpushnote", "finalpushnote4", "finalpushnote3", "finalpushnote2" };
		for (int i = 1; i <= 4; i++)
			Assert.Contains ("played " + start[i - 1] + ",", show ("pnote" + i));
		run ("click pnote1 OnMouseUp", "click pnote2 animate", "click pnote3 animate");
		Assert.Contains ("played animate_pushnote1,", show ("pnote1"));
		Assert.Contains ("played animate_pushnote3,", show ("pnote2"));
		Assert.Contains ("played animate_pushnote4,", show ("pnote3"));
		run ("click pnote2 OnMouseUp", "click lane3 OnTouchDown");
		Assert.Contains ("played animate_pushnote1,", show ("pnote2"));
		Assert.Contains ("played finalpushnote3,", show ("pnote3"));
		// Once a round runs, a touch at (350, 50) falls in pnote4's square at x 300 to 400.
		run ("click game startarcade", "click game startpop1", "click game startguitar", "click game startHard", "wait 1.1", "touch 350 50");
		Assert.Contains ("played animate_pushnote2,", show ("pnote4"));
	}

	[Fact]
	public void movers_fall_turn_spawn_and_count_in () {
		run ("load 2", "wait 1");
		// About 50 units down after 50 frames, within one decimal place.
		Assert.Equal (-50, find ("note").transform.position.y, 1);
		// zspeed 90 from scenes turns the disc 90 degrees in one second.
		Assert.Contains ("turned (0, 0, 90)", show ("disc"));
		Assert.True (gone ("note(Clone)"));
		run ("wait 1.9");
		// The count-in starts between 2.9 and 3.1 s, and a clone of the note exists by 5 s.
		Assert.Contains ("silent", show ("band"));
		run ("wait 0.2");
		Assert.Contains ("plays count in", show ("band"));
		run ("wait 2");
		Assert.False (gone ("note(Clone)"));
		run ("click note OnMouseDown");
		Assert.True (gone ("note"));
	}

	[Fact]
	public void typed_name_labels_the_next_high_score () {
		round ("startarcade", "startpop1", "startguitar", "startHard");
		run ("wait 1.3", "hit perfect note_collider", "wait 183", "type namess ACE", "click game startarcade", "click game startpop2",
			"click game startdrums", "click game startEasy", "wait 1.3", "hit perfect note_collider", "wait 241", "load 1", "wait 0.02");
		// The name typed after the first round's high score labels the second round's entry.
		Assert.Equal ("1.ACE", text ("p21n"));
		Assert.Equal ("100", text ("p21"));
	}
}
