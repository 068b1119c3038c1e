/*
 * xunit tests that drive the game through text commands such as wait, click, hit and load, sent
 * through helpers inherited from play, then check shown text, active objects, PlayerPrefs scores
 * and music.
 */
using System.Linq;
using UnityEngine;
using Xunit;

//the rules and branches that the jobs rest on.
public class rules : play {

	[Theory]
	[InlineData (0, "YOU WON!")]
	[InlineData (40, "YOU LOSE!")]
	public void versus_a_tie_is_won_and_a_higher_rival_wins_whatever_the_misses (int misses, string title) {
		round ("startversus", "startpop1", "startguitar", "startHard");
		run ("wait 1.3");
		hits (misses, "hit missbox note_collider");
		run ("wait 182");
		Assert.Equal (title, text ("title"));
		Assert.True (active ("backtomode") && !active ("gameober"));
	}

	[Theory]
	[InlineData ("arcademenu", "startarcade")]
	[InlineData ("musicmenu", "startarcade", "startpop1")]
	[InlineData ("instrumentsmenu", "startarcade", "startpop1", "startguitar")]
	[InlineData ("scoremenu", "startarcade", "startpop1", "startguitar", "startHard")]
	public void back_goes_one_screen_back_and_not_out_of_a_round (string menu, params string[] clicks) {
		run ("load 2");
		run (clicks.Select (c => "click game " + c).ToArray ());
		run ("click game back");
		// Where keeps the listed order, so this fails if no menu or more than one menu is on after
		// back.
		Assert.Equal (new[] { menu }, new[] { "arcademenu", "musicmenu", "instrumentsmenu", "difficultymenu", "scoremenu" }.Where (on));
	}

	[Fact]
	public void a_round_shows_only_its_own_results_and_enters_only_its_own_songs_table () {
		round ("startarcade", "startpop1", "startguitar", "startHard");
		run ("wait 1.3");
		hits (3, "hit perfect note_collider");
		run ("hit good note_collider", "wait 183", "click game tryagain", "wait 1.3", "hit perfect note_collider", "wait 183");
		Assert.Equal (new[] { "1", "0", "1" }, new[] { "t4", "t5", "t7" }.Select (text));
		// reads keys Top15, Top25 and Top35, expecting 300, 100 and 0.
		Assert.Equal ("300 100 0", string.Join (" ", new[] { 1, 2, 3 }.Select (r => PlayerPrefs.GetInt ("Top" + r + "5"))));
		run ("click game startarcade", "click game startpop2");
		// Top16 must still be 0 after another song is opened.
		Assert.Equal (0, PlayerPrefs.GetInt ("Top16"));
	}

	[Fact]
	public void back_in_the_menu_from_the_game_the_menu_theme_starts_again () {
		run ("wait 8", "click menu apploadtry", "wait 0.1", "click game apploadlevel 1", "wait 0.02");
		Assert.Contains ("plays menu theme", show ("music"));
	}
}
