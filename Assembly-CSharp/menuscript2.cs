/*
 * Drives the menus and rounds of a game played along to songs. UI buttons set mode, song,
 * instrument and difficulty in turn, and each step swaps which Canvas is enabled and records
 * canvasNumber so back can step out again. Choosing a difficulty calls startPlay, which clears
 * score state in cl and PlayerPrefs and starts coroutines that play the song's clip, show the note
 * objects for that difficulty, and later hide them and call endGame. Update runs every frame: it
 * places the last round's score into that song's three-place table in PlayerPrefs, reloads the
 * tables into cl, handles escape, and ends the round when any of cl's lives counters reaches zero.
 * After a round, backend either starts a bonus round on song 8 or returns to the song menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class menuscript2 : MonoBehaviour {
	/// <summary>
	/// The menu canvases are shown and hidden through their enabled flag, so their GameObjects stay
	/// active the whole time.
	/// </summary>
	public Canvas arcademenu, instrumentsmenu, difficultymenu, musicmenu, pausemenu, scoremenu, endmenu;
	public GameObject backtomode, gameober;
	public GameObject textnote1, textnote2, textnote3, textnote4, noteEraser;
	/// <summary>
	/// delayNotes turns on note1h to note4h for difficulty 2, note2m to note4m for 1, and note2e
	/// and note3e for 0. hideNotes and the lives-out branch of Update turn them all off.
	/// </summary>
	public GameObject note1h, note2h, note3h, note4h, note2m, note3m, note4m, note2e, note3e;
	/// <summary>
	/// startPlay raises y and a bonus round in backend raises z. backend only acts while y is at
	/// least z. selectmusic, tryagain, restart and running out of lives set both back to 0.
	/// </summary>
	public int y, z;
	/// <summary>
	/// bg2 backs the menus. bg1, bg4 and bg5 back play for instruments 0, 1 and 2, bg6 backs the
	/// pause screen and bg7 the end screen.
	/// </summary>
	public GameObject bg1, bg2, bg3, bg4, bg5, bg6, bg7;
	public GameObject pnote1, pnote2, pnote3, pnote4, text;
	/// <summary>
	/// endGame fills t1 to t7 with your score, enemy score, max notes, perfect, good, missed and
	/// max combo. x1 and x2 are enabled by diffpnotes for difficulties 0 and 1.
	/// </summary>
	public Text t1, t2, t3, t4, t5, t6, t7, livestext,livescore, title, opponentScoretext, yourscore, enemyscore,  x1, x2,  enemytext, comboBonus;
	public classlib cl;
	/// <summary>
	/// mode is 1 for arcade and 0 for versus. music 1 to 7 come from the song buttons, 8 from
	/// secret or a bonus round, and 0 from backend. difficulty starts at 3 unless the inspector
	/// sets it, and 3 matches no difficulty branch, so no notes show until a difficulty button sets
	/// 0, 1 or 2.
	/// </summary>
	public int mode, music, instruments, canvasNumber, difficulty = 3;
	/// <summary>
	/// pause is 1 while a round runs, and onPause does nothing unless it is 1. Start, startMode,
	/// endGame and the lives-out branch set it back to 0.
	/// </summary>
	private int pause;
	public InputField namess;
	public Text name2;

	/// <summary>
	/// hscore fills name1 from the name field when a mode is chosen. It is saved under "Names",
	/// read back in endGame, and written beside any score that Update places.
	/// </summary>
	private string name1;
	/// <summary>
	/// These fields hold the round's results as endGame reads them back from PlayerPrefs.
	/// yourscore1 also decides whether Update places a score in a table.
	/// </summary>
	private int maxcombo1, yourscore1, enemyscore1, goodscore1, perfectscore1, missedscore1, maxnote1;
	/// <summary>
	/// The lives-out branch of Update sets counterOver to 1 so that endGame shows the game-over
	/// title in arcade. endGame then clears it.
	/// </summary>
	private int counterOver;
	public int temp, random;
	/// <summary>
	/// backend reads only the Length of this array, 4, as the upper bound of its random pick.
	/// </summary>
	public int[] randomscore = {0, 0, 300, 500};
	/// <summary>
	/// On load, the mode menu and the menu background are shown, and everything used during play is
	/// hidden. Every audio source found is stopped, and playSong starts once per source.
	/// </summary>
	void Start () 
	{
		// Time.timeScale is global and persists across scene loads, so it is set back to 1 here.
		Time.timeScale = 1;
		pause = 0;
		// GetComponent on the Canvas's own GameObject returns a Canvas on that same object, so
		// these fields keep pointing at canvases on the assigned objects.
		arcademenu = arcademenu.GetComponent<Canvas> ();
		instrumentsmenu = instrumentsmenu.GetComponent<Canvas> ();
		difficultymenu = difficultymenu.GetComponent<Canvas> ();
		musicmenu = musicmenu.GetComponent<Canvas> ();
		bg2.SetActive (true);
		bg1.SetActive (false);
		bg3.SetActive (false);
		bg4.SetActive (false);
		bg5.SetActive (false);
		bg6.SetActive (false);
		bg7.SetActive (false);
	
		// The name field stays disabled until Update places a score in a song's table.
		namess.enabled = false;
		pausemenu.enabled = false;
		scoremenu.enabled = false;
		endmenu.enabled = false;

		note1h.SetActive (false);
		note2h.SetActive (false);
		note3h.SetActive (false);
		note4h.SetActive (false);
		pnote1.SetActive (false);
		pnote2.SetActive (false);
		pnote3.SetActive (false);
		pnote4.SetActive (false);
		textnote1.SetActive (false);
		textnote2.SetActive (false);
		textnote3.SetActive (false);
		textnote4.SetActive (false);
		note2m.SetActive (false);
		note3m.SetActive (false);
		note4m.SetActive (false);
		backtomode.SetActive (true);
		gameober.SetActive (false);
		note2e.SetActive (false);
		note3e.SetActive (false);
		text.SetActive (false);
		noteEraser.SetActive (false);

		x1.enabled = false;
		x2.enabled = false;
		arcademenu.enabled = true;
		instrumentsmenu.enabled = false;
		difficultymenu.enabled = false;
		musicmenu.enabled = false;
		comboBonus.enabled = false;
		// FindObjectsOfType returns only components on active objects, so a source under an
		// inactive object is neither stopped here nor counted.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
			StartCoroutine(playSong());
		}
	}
	/// <summary>
	/// This starts a round. It chooses the background for the instrument, clears the score, combo
	/// and note counts in cl, the score placed by the last round and the saved result keys, and
	/// stops every audio source before the song and its timer start.
	/// y counts the rounds played since selectmusic last reset it, and backend reads it to decide
	/// on a bonus round.
	/// </summary>
	void startPlay()
	{
		y++;
		// An instruments value outside 0 to 2 leaves the backgrounds as they were.
		if(instruments == 0)
		{
			bg1.SetActive (true);
			bg2.SetActive (false);
			bg3.SetActive (false);
			bg4.SetActive (false);
			bg5.SetActive (false);
			bg6.SetActive (false);
			bg7.SetActive (false);
		}
		else if(instruments == 1)
		{
			bg1.SetActive (false);
			bg2.SetActive (false);
			bg3.SetActive (false);
			bg4.SetActive (true);
			bg5.SetActive (false);
			bg6.SetActive (false);
			bg7.SetActive (false);
		}
		else if(instruments == 2)
		{
			bg1.SetActive (false);
			bg2.SetActive (false);
			bg3.SetActive (false);
			bg4.SetActive (false);
			bg5.SetActive (true);
			bg6.SetActive (false);
			bg7.SetActive (false);
		}
		// Setting pause to 1 is what lets onPause act during this round.
		pause = 1;
		cl.yourScore = 0;
		cl.enemyscore = 0;
		cl.maxcomboint = 0;
		// The chained assignment sets all four values to 0. Clearing yourscore1 also stops Update
		// from placing the previous result again.
		cl.comboint = cl.goodscore = cl.perfectscore = yourscore1 = 0;
		yourscore.text = "0";
		enemyscore.text = "0";
		// GetInt returns 0 for a missing key, so any read of these keys yields 0 until endGame
		// writes them again.
		PlayerPrefs.DeleteKey("Max Combo");
		PlayerPrefs.DeleteKey("your score");
		PlayerPrefs.DeleteKey("enemy score");
		PlayerPrefs.DeleteKey("Good");
		PlayerPrefs.DeleteKey("perfect");
		PlayerPrefs.DeleteKey("max notes");
		PlayerPrefs.DeleteKey("missed notes");
		PlayerPrefs.Save();
		text.SetActive (true);

		arcademenu.enabled = false;
		instrumentsmenu.enabled = false;
		difficultymenu.enabled = false;
		musicmenu.enabled = false;
		pausemenu.enabled = false;
		scoremenu.enabled = true;
		endmenu.enabled = false;

		// Every source is stopped before the new clip starts, so the previous round's clip or the
		// menu's clip 0 does not overlap it.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
		// playSong may wait 1 or 2 s before the clip plays. delayNotes shows the moving notes at
		// once and the rest after 1 s, noteErased shows the eraser for 1.5 s, and stopnotes ends
		// the round after the song's length.
		StartCoroutine(playSong());
		delayNotes ();
		StartCoroutine (noteErased());
		StartCoroutine(stopnotes());
		namess.enabled = false;
	}

	/// <summary>
	/// Plays audioClip[music] after a wait that depends on the song: 1 s for songs 1, 3 and 4, 2 s
	/// for song 2, and none for 0 and 5 to 8. Any other music value plays nothing. audioClip needs
	/// an entry at index music, or playSound throws. The wait counts scaled time, so pausing during
	/// it delays the start.
	/// </summary>
	IEnumerator playSong ()
	{
		if (music == 0)
		{
			
			playSound(0);
						
		}
		if (music == 1)
		{

			yield return new WaitForSeconds(1f);
			playSound(1);

		}
		if (music == 2)
		{
			
			yield return new WaitForSeconds(2f);
			playSound(2);

		}
		if (music == 3)
		{
			
			yield return new WaitForSeconds(1f);
			playSound(3);
			
		}
		if (music == 4)
		{
			
			yield return new WaitForSeconds(1f);
			playSound(4);
			
		}
		if (music == 5)
		{
			playSound(5);
		}
		if (music == 6)
		{
			playSound(6);
		}
		if (music == 7)
		{
			playSound(7);
		}
		if(music == 8)
		{
			playSound(8);
		}
	}
	/// <summary>
	/// Ends a round on a timer in scaled seconds. For example, song 1 waits 204 s, hides the notes,
	/// waits 2 s more and calls endGame, 206 s in all. Song 6 waits 3 s after hiding and song 8
	/// waits 1 s. Music 0 has no branch, so such a round can only end through the lives check in
	/// Update. A pause freezes these waits because timeScale is 0.
	/// </summary>
	IEnumerator stopnotes()
	{

		if (music == 1)
		{
			yield return new WaitForSeconds(204f);
			hideNotes();
			yield return new WaitForSeconds(2f);
			endGame();
		}
		if (music == 2)
		{
			yield return new WaitForSeconds(202f);
			hideNotes();
			yield return new WaitForSeconds(2f);
			endGame();
		}
		if (music == 3)
		{
			yield return new WaitForSeconds(245f);
			hideNotes();
			yield return new WaitForSeconds(2f);
			endGame();
		}
		if (music == 4)
		{
			yield return new WaitForSeconds(248f);
			hideNotes();
			yield return new WaitForSeconds(2f);
			endGame();
		}
		if (music == 5)
		{
			yield return new WaitForSeconds(180f);
			hideNotes();
			yield return new WaitForSeconds(2f);
			endGame();
		}
		if (music == 6)
		{
			yield return new WaitForSeconds(238f);
			hideNotes();
			yield return new WaitForSeconds(3f);
			endGame();
		}
		if (music == 7)
		{
			yield return new WaitForSeconds(252f);
			hideNotes();
			yield return new WaitForSeconds(2f);
			endGame();
		}
		if (music == 8)
		{
			yield return new WaitForSeconds(300f);
			hideNotes();
			yield return new WaitForSeconds(1F);
			endGame();
		}



	}
	/// <summary>
	/// Turns off every note object, marker and label that delayNotes and diffpnotes turn on.
	/// noteEraser and text are left as they are.
	/// </summary>
	void hideNotes()
	{
		pnote1.SetActive (false);
		pnote2.SetActive (false);
		pnote3.SetActive (false);
		pnote4.SetActive (false);
		note1h.SetActive (false);
		note2h.SetActive (false);
		note3h.SetActive (false);
		note4h.SetActive (false);
		note2m.SetActive (false);
		note3m.SetActive (false);
		note4m.SetActive (false);
		x1.enabled = false;
		x2.enabled = false;
		note2e.SetActive (false);
		note3e.SetActive (false);
		textnote1.SetActive (false);
		textnote2.SetActive (false);
		textnote3.SetActive (false);
		textnote4.SetActive (false);
	}

	/// <summary>
	/// One scaled second into the round, shows the pnote and textnote objects for the difficulty.
	/// Difficulty 0 shows pnote2 and pnote3 with textnote3, textnote4 and both x labels. Difficulty
	/// 1 adds pnote4 and textnote2 and shows only x1. Difficulty 2 shows all four of each and no x
	/// labels. For song 8 the same setup is applied again 2 s later.
	/// </summary>
	IEnumerator diffpnotes ()
	{
		yield return new WaitForSeconds (1f);
		if (difficulty == 0) {
			pnote2.SetActive (true);
			pnote3.SetActive (true);
			textnote1.SetActive (false);
			textnote2.SetActive (false);
			textnote3.SetActive (true);
			textnote4.SetActive (true);
			x1.enabled = true;
			x2.enabled = true;
		}
		if (difficulty == 1) {
			pnote2.SetActive (true);
			pnote3.SetActive (true);
			pnote4.SetActive (true);
			textnote1.SetActive (false);
			textnote2.SetActive (true);
			textnote3.SetActive (true);
			textnote4.SetActive (true);
			x1.enabled = true;
			x2.enabled = false;
		}
		if (difficulty == 2) {
			pnote1.SetActive (true);
			pnote2.SetActive (true);
			pnote3.SetActive (true);
			pnote4.SetActive (true);
			textnote1.SetActive (true);
			textnote2.SetActive (true);
			textnote3.SetActive (true);
			textnote4.SetActive (true);
			x1.enabled = false;
			x2.enabled = false;
		}
		if(music == 8)
		{
			yield return new WaitForSeconds (2f);
			if (difficulty == 0) {
				pnote2.SetActive (true);
				pnote3.SetActive (true);
				textnote1.SetActive (false);
				textnote2.SetActive (false);
				textnote3.SetActive (true);
				textnote4.SetActive (true);
				x1.enabled = true;
				x2.enabled = true;
			}
			if (difficulty == 1) {
				pnote2.SetActive (true);
				pnote3.SetActive (true);
				pnote4.SetActive (true);
				textnote1.SetActive (false);
				textnote2.SetActive (true);
				textnote3.SetActive (true);
				textnote4.SetActive (true);
				x1.enabled = true;
				x2.enabled = false;
			}
			if (difficulty == 2) {
				pnote1.SetActive (true);
				pnote2.SetActive (true);
				textnote1.SetActive (true);
				textnote2.SetActive (true);
				textnote3.SetActive (true);
				textnote4.SetActive (true);
				pnote3.SetActive (true);
				pnote4.SetActive (true);
				x1.enabled = false;
				x2.enabled = false;
			}
		}

	}
	/// <summary>
	/// Starts diffpnotes, then immediately turns on the note objects for the difficulty. Any other
	/// difficulty value starts the coroutine but shows nothing here.
	/// </summary>
	void delayNotes()
	{
		StartCoroutine (diffpnotes ());
		if (difficulty == 0) 
		{
			note2e.SetActive (true);
			note3e.SetActive (true);
		}
		else if (difficulty == 1) 
		{
			note2m.SetActive (true);
			note3m.SetActive (true);
			note4m.SetActive (true);
		}
		else if (difficulty == 2) 
		{
			note1h.SetActive(true);
			note2h.SetActive (true);
			note3h.SetActive (true);
			note4h.SetActive (true);
		}

	}
	/// <summary>
	/// Shows noteEraser for 1.5 scaled seconds. Every round start, mode change, try-again,
	/// lives-out and endGame starts it.
	/// </summary>
	IEnumerator noteErased()
	{
		noteEraser.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		noteEraser.SetActive (false);
	}
	public AudioClip[] audioClip;
	public AudioSource aud ;
	private AudioSource[] allAudioSources;
	
	/// <summary>
	/// Only aud ever gets a clip here, so each call replaces and restarts whatever aud was playing.
	/// </summary>
	void playSound(int clip) 
	{
		aud.clip = audioClip[clip];
		aud.Play();
	}
	/// <summary>
	/// Sets timeScale to 0, which freezes the WaitForSeconds timers in the round's coroutines. Each
	/// found source is paused rather than stopped, so onresume can continue it from the same point.
	/// </summary>
	public void onPause()
	{
		if(pause == 1)
		{
			Time.timeScale = 0;

			allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			
			foreach (AudioSource audioS in allAudioSources)
			{
				audioS.Pause();
			}
			bg1.SetActive (false);
			bg2.SetActive (false);
			bg3.SetActive (false);
			bg4.SetActive (false);
			bg5.SetActive (false);
			bg6.SetActive (true);
			bg7.SetActive (false);

			arcademenu.enabled = false;
			instrumentsmenu.enabled = false;
			difficultymenu.enabled = false;
			musicmenu.enabled = false;
			pausemenu.enabled = true;
			scoremenu.enabled = false;
			endmenu.enabled = false;
			text.SetActive (false);
		}
		else
		{
		}
	}
	/// <summary>
	/// Reverses onPause: timeScale 1 lets the round's timers run again, and UnPause continues each
	/// source. It checks no state, so it shows the score canvas and the instrument background
	/// whenever it is called.
	/// </summary>
	public void onresume ()
	{
		Time.timeScale = 1;
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.UnPause();
		}
		if(instruments == 0)
		{
			bg1.SetActive (true);
			bg2.SetActive (false);
			bg3.SetActive (false);
			bg4.SetActive (false);
			bg5.SetActive (false);
			bg6.SetActive (false);
			bg7.SetActive (false);
		}
		else if(instruments == 1)
		{
			bg1.SetActive (false);
			bg2.SetActive (false);
			bg3.SetActive (false);
			bg4.SetActive (true);
			bg5.SetActive (false);
			bg6.SetActive (false);
			bg7.SetActive (false);
		}
		else if(instruments == 2)
		{
			bg1.SetActive (false);
			bg2.SetActive (false);
			bg3.SetActive (false);
			bg4.SetActive (false);
			bg5.SetActive (true);
			bg6.SetActive (false);
			bg7.SetActive (false);
		}
		arcademenu.enabled = false;
		instrumentsmenu.enabled = false;
		difficultymenu.enabled = false;
		musicmenu.enabled = false;
		pausemenu.enabled = false;
		scoremenu.enabled = true;
		endmenu.enabled = false;
		text.SetActive (true);
	}
	/// <summary>
	/// Clears the round counters so a new run starts with no bonus history, then goes to the song
	/// menu for the current mode. Any mode other than 1 is handled as versus.
	/// </summary>
	public void selectmusic()
	{
		y = 0;
		z = 0;
		if(mode == 1)
		{
			startarcade();
		}
		else
		{
			startversus();
		}
	}
	/// <summary>
	/// Shared entry to the song menu for both modes. hscore copies the typed name before it is
	/// saved under "Names", where endGame reads it back. delayLives resets scores and lives 1.2
	/// scaled seconds later. canvasNumber 1 lets back return to the mode menu.
	/// </summary>
	void startMode ()
	{
		hideNotes ();
		StartCoroutine (noteErased());
		Time.timeScale = 1;
		pause = 0;
		bg2.SetActive (true);
		bg1.SetActive (false);
		bg3.SetActive (false);
		bg4.SetActive (false);
		bg5.SetActive (false);
		bg6.SetActive (false);
		bg7.SetActive (false);
		hscore();
		PlayerPrefs.SetString("Names", name1);
		PlayerPrefs.Save();


		arcademenu.enabled = false;
		instrumentsmenu.enabled = false;
		difficultymenu.enabled = false;
		musicmenu.enabled = true;
		pausemenu.enabled = false;
		endmenu.enabled = false;
		scoremenu.enabled = false;
		text.SetActive (false);
		StartCoroutine (delayLives ());
		canvasNumber = 1;
	}
	public void startarcade()
	{
		mode = 1;
		// Arcade hides the opponent labels, including t2 on the end screen. startversus shows them
		// again.
		opponentScoretext.enabled = false;
		t2.enabled = false;
		enemytext.enabled = false;
		enemyscore.enabled = false;
		startMode();

	}
	public void startversus()
	{
		mode = 0;
		opponentScoretext.enabled = true;
		t2.enabled = true;
		enemytext.enabled = true;
		enemyscore.enabled = true;
		startMode();

	}
	/// <summary>
	/// Moves on to the difficulty menu. canvasNumber 3 makes back reopen the instrument menu. The
	/// callers set instruments after this call, which still takes effect because only startPlay and
	/// onresume read it.
	/// </summary>
	public void startInstruments()
	{
		bg2.SetActive (true);
		arcademenu.enabled = false;
		instrumentsmenu.enabled = false;
		difficultymenu.enabled = true;
		musicmenu.enabled = false;
		canvasNumber = 3;

	}
	public void startguitar()
	{

		startInstruments ();
		instruments = 0;
		
	}
	public void startdrums()
	{
		startInstruments ();
		instruments = 1;
	
	}
	public void startbass()
	{
		startInstruments ();
		instruments = 2;
		
	}
	/// <summary>
	/// canvasNumber 4 has no branch in back, so back does nothing during play.
	/// </summary>
	void startDiff()
	{
		startPlay();	
		arcademenu.enabled = false;
		instrumentsmenu.enabled = false;
		difficultymenu.enabled = false;
		musicmenu.enabled = false;
		canvasNumber = 4;
	}
	public void startEasy()
	{
		// difficulty must be set before startDiff, because delayNotes reads it at once inside
		// startPlay.
		difficulty = 0;
		startDiff ();
	}
	public void startMed()
	{
		difficulty = 1;
		startDiff();
	}
	public void startHard()
	{
		difficulty = 2;
		startDiff();
	}

	/// <summary>
	/// Shared by every song button. Update chooses a table by music, so clearing yourscore1 here
	/// keeps the previous round's score out of the newly chosen song's table.
	/// </summary>
	public void startMusic()
	{
		yourscore1 = 0;
		bg2.SetActive (true);
		arcademenu.enabled = false;
		instrumentsmenu.enabled = true;
		difficultymenu.enabled = false;
		musicmenu.enabled = false;
	
	}
	public void startmetal1()
	{
		startMusic ();
		music = 1;
		canvasNumber = 2;
	
	}
	public void startmetal2()
	{
		startMusic ();
		music = 2;
		canvasNumber = 2;
	}
	public void startrock1()
	{
		startMusic ();
		music = 3;
		canvasNumber = 2;
		
	}
	public void startrock2()
	{
		startMusic ();
		music = 4;
		canvasNumber = 2;
	}
	public void startpop1()
	{
		startMusic ();
		music = 5;
		canvasNumber = 2;

	}
	public void startpop2()
	{
		startMusic ();
		music = 6;
		canvasNumber = 2;
	}
	public void startpop3()
	{
		startMusic ();
		music = 7;
		canvasNumber = 2;

	}
	public void secret()
	{
		startMusic ();
		music = 8;
		canvasNumber = 2;
	}
	/// <summary>
	/// The checks run in ascending order and each branch lowers canvasNumber, so at most one branch
	/// runs per call. From 3 the instrument menu reopens and the value becomes 2. From 2 the song
	/// menu reopens and it becomes 1. From 1 the mode menu reopens and it becomes 0.
	/// </summary>
	public void back ()
	{
		if (canvasNumber == 1) 
		{
			arcademenu.enabled = true;
			instrumentsmenu.enabled = false;
			difficultymenu.enabled = false;
			musicmenu.enabled = false;
			canvasNumber--;
		}
		if (canvasNumber == 2) 
		{
			arcademenu.enabled = false;
			instrumentsmenu.enabled = false;
			difficultymenu.enabled = false;
			musicmenu.enabled = true;
			canvasNumber--;
		}
		if (canvasNumber == 3) 
		{
			arcademenu.enabled = false;
			instrumentsmenu.enabled = true;
			difficultymenu.enabled = false;
			musicmenu.enabled = false;
			canvasNumber--;
		}
	}
	/// <summary>
	/// Each frame, tests yourscore1 against the current song's three places in cl, with index 0
	/// highest. A score above place 3 only replaces it. Above place 2, it also moves the old place
	/// 2 down to 3. Above place 1, it moves places 1 and 2 down. Example: a table of 900, 600, 300
	/// and a score of 700 writes Top31=600 and Top21=700, giving 900, 700, 600. Comparisons are
	/// strict, so a tie is not placed.
	/// </summary>
	void Update()
	{
		if(music == 1)
		{
		
			if(yourscore1 > cl.maxscore1[2] )
			{
				if(yourscore1 > cl.maxscore1[1])
				{
					if(yourscore1 > cl.maxscore1[0])
					{
						PlayerPrefs.SetInt("Top31",cl.maxscore1[1]);
						PlayerPrefs.SetString("Top31n",cl.nmaxscore1[1]);
						PlayerPrefs.SetInt("Top21",cl.maxscore1[0]);
						PlayerPrefs.SetString("Top21n",cl.nmaxscore1[0]);
						PlayerPrefs.SetInt("Top11",yourscore1);
						PlayerPrefs.SetString("Top11n",name1);
						// Placing a score turns on the name field and returns straight away. The
						// Save, the table reload, escape handling and the lives checks below are
						// skipped, and the score is placed again each frame until a song or a round
						// clears yourscore1, so a name that arcade or versus takes from the field
						// relabels it.
						namess.enabled = true;
						return;
					}
					else
					{
						PlayerPrefs.SetInt("Top31",cl.maxscore1[1]);
						PlayerPrefs.SetString("Top31n",cl.nmaxscore1[1]);
						PlayerPrefs.SetInt("Top21",yourscore1);
						PlayerPrefs.SetString("Top21n",name1);
						namess.enabled = true;
						return;
					}
				}
				else
				{
					PlayerPrefs.SetInt("Top31",yourscore1);
					PlayerPrefs.SetString("Top31n",name1);
					namess.enabled = true;
					return;
				}
			}
		}
		else if(music == 2)
		{
			
			if(yourscore1 > cl.maxscore2[2] )
			{
				if(yourscore1 > cl.maxscore2[1])
				{
					if(yourscore1 > cl.maxscore2[0])
					{
						PlayerPrefs.SetInt("Top32",cl.maxscore2[1]);
						PlayerPrefs.SetString("Top32n",cl.nmaxscore2[1]);
						PlayerPrefs.SetInt("Top22",cl.maxscore2[0]);
						PlayerPrefs.SetString("Top22n",cl.nmaxscore2[0]);
						PlayerPrefs.SetInt("Top12",yourscore1);
						PlayerPrefs.SetString("Top12n",name1);
						namess.enabled = true;
						return;
					}
					else
					{
						PlayerPrefs.SetInt("Top32",cl.maxscore2[1]);
						PlayerPrefs.SetString("Top32n",cl.nmaxscore2[1]);
						PlayerPrefs.SetInt("Top22",yourscore1);
						PlayerPrefs.SetString("Top22n",name1);
						namess.enabled = true;
						return;
					}
				}
				else
				{
					PlayerPrefs.SetInt("Top32",yourscore1);
					PlayerPrefs.SetString("Top32n",name1);
					namess.enabled = true;
					return;
				}
			}
		}
		else if(music == 3)
		{
			
			if(yourscore1 > cl.maxscore3[2] )
			{
				if(yourscore1 > cl.maxscore3[1])
				{
					if(yourscore1 > cl.maxscore3[0])
					{
						PlayerPrefs.SetInt("Top33",cl.maxscore3[1]);
						PlayerPrefs.SetString("Top33n",cl.nmaxscore3[1]);
						PlayerPrefs.SetInt("Top23",cl.maxscore3[0]);
						PlayerPrefs.SetString("Top23n",cl.nmaxscore3[0]);
						PlayerPrefs.SetInt("Top13",yourscore1);
						PlayerPrefs.SetString("Top13n",name1);
						namess.enabled = true;
						return;
					}
					else
					{
						PlayerPrefs.SetInt("Top33",cl.maxscore3[1]);
						PlayerPrefs.SetString("Top33n",cl.nmaxscore3[1]);
						PlayerPrefs.SetInt("Top23",yourscore1);
						PlayerPrefs.SetString("Top23n",name1);
						namess.enabled = true;
						return;
					}
				}
				else
				{
					PlayerPrefs.SetInt("Top33",yourscore1);
					PlayerPrefs.SetString("Top33n",name1);
					namess.enabled = true;
					return;
				}
			}
		}
		else if(music == 4)
		{
			
			if(yourscore1 > cl.maxscore4[2] )
			{
				if(yourscore1 > cl.maxscore4[1])
				{
					if(yourscore1 > cl.maxscore4[0])
					{
						PlayerPrefs.SetInt("Top34",cl.maxscore4[1]);
						PlayerPrefs.SetString("Top34n",cl.nmaxscore4[1]);
						PlayerPrefs.SetInt("Top24",cl.maxscore4[0]);
						PlayerPrefs.SetString("Top24n",cl.nmaxscore4[0]);
						PlayerPrefs.SetInt("Top14",yourscore1);
						PlayerPrefs.SetString("Top14n",name1);
						namess.enabled = true;
						return;
					}
					else
					{
						PlayerPrefs.SetInt("Top34",cl.maxscore4[1]);
						PlayerPrefs.SetString("Top34n",cl.nmaxscore4[1]);
						PlayerPrefs.SetInt("Top24",yourscore1);
						PlayerPrefs.SetString("Top24n",name1);
						namess.enabled = true;
						return;
					}
				}
				else
				{
					PlayerPrefs.SetInt("Top34",yourscore1);
					PlayerPrefs.SetString("Top34n",name1);
					namess.enabled = true;
					return;
				}
			}
		}
		else if(music == 5)
		{
			
			if(yourscore1 > cl.maxscore5[2] )
			{
				if(yourscore1 > cl.maxscore5[1])
				{
					if(yourscore1 > cl.maxscore5[0])
					{
						PlayerPrefs.SetInt("Top35",cl.maxscore5[1]);
						PlayerPrefs.SetString("Top35n",cl.nmaxscore5[1]);
						PlayerPrefs.SetInt("Top25",cl.maxscore5[0]);
						PlayerPrefs.SetString("Top25n",cl.nmaxscore5[0]);
						PlayerPrefs.SetInt("Top15",yourscore1);
						PlayerPrefs.SetString("Top15n",name1);
						namess.enabled = true;
						return;
					}
					else
					{
						PlayerPrefs.SetInt("Top35",cl.maxscore5[1]);
						PlayerPrefs.SetString("Top35n",cl.nmaxscore5[1]);
						PlayerPrefs.SetInt("Top25",yourscore1);
						PlayerPrefs.SetString("Top25n",name1);
						namess.enabled = true;
						return;
					}
				}
				else
				{
					PlayerPrefs.SetInt("Top35",yourscore1);
					PlayerPrefs.SetString("Top35n",name1);
					namess.enabled = true;
					return;
				}
			}
		}
		else if(music == 6)
		{
			
			if(yourscore1 > cl.maxscore6[2] )
			{
				if(yourscore1 > cl.maxscore6[1])
				{
					if(yourscore1 > cl.maxscore6[0])
					{
						PlayerPrefs.SetInt("Top36",cl.maxscore6[1]);
						PlayerPrefs.SetString("Top36n",cl.nmaxscore6[1]);
						PlayerPrefs.SetInt("Top26",cl.maxscore6[0]);
						PlayerPrefs.SetString("Top26n",cl.nmaxscore6[0]);
						PlayerPrefs.SetInt("Top16",yourscore1);
						PlayerPrefs.SetString("Top16n",name1);
						namess.enabled = true;
						return;
					}
					else
					{
						PlayerPrefs.SetInt("Top36",cl.maxscore6[1]);
						PlayerPrefs.SetString("Top36n",cl.nmaxscore6[1]);
						PlayerPrefs.SetInt("Top26",yourscore1);
						PlayerPrefs.SetString("Top26n",name1);
						namess.enabled = true;
						return;
					}
				}
				else
				{
					PlayerPrefs.SetInt("Top36",yourscore1);
					PlayerPrefs.SetString("Top36n",name1);
					namess.enabled = true;
					return;
				}
			}
		}
		else if(music == 7)
		{
		
			if(yourscore1 > cl.maxscore7[2] )
			{
				if(yourscore1 > cl.maxscore7[1])
				{
					if(yourscore1 > cl.maxscore7[0])
					{
						PlayerPrefs.SetInt("Top37",cl.maxscore7[1]);
						PlayerPrefs.SetString("Top37n",cl.nmaxscore7[1]);
						PlayerPrefs.SetInt("Top27",cl.maxscore7[0]);
						PlayerPrefs.SetString("Top27n",cl.nmaxscore7[0]);
						PlayerPrefs.SetInt("Top17",yourscore1);
						PlayerPrefs.SetString("Top17n",name1);
						namess.enabled = true;
						return;
					}
					else
					{
						PlayerPrefs.SetInt("Top37",cl.maxscore7[1]);
						PlayerPrefs.SetString("Top37n",cl.nmaxscore7[1]);
						PlayerPrefs.SetInt("Top27",yourscore1);
						PlayerPrefs.SetString("Top27n",name1);
						namess.enabled = true;
						return;
					}
				}
				else
				{
					PlayerPrefs.SetInt("Top37",yourscore1);
					PlayerPrefs.SetString("Top37n",name1);
					namess.enabled = true;
					return;
				}
			}
		}
		else if(music == 8)
		{
			
			if(yourscore1 > cl.maxscore8[2] )
			{
				if(yourscore1 > cl.maxscore8[1])
				{
					if(yourscore1 > cl.maxscore8[0])
					{
						PlayerPrefs.SetInt("Top38",cl.maxscore8[1]);
						PlayerPrefs.SetString("Top38n",cl.nmaxscore8[1]);
						PlayerPrefs.SetInt("Top28",cl.maxscore8[0]);
						PlayerPrefs.SetString("Top28n",cl.nmaxscore8[0]);
						PlayerPrefs.SetInt("Top18",yourscore1);
						PlayerPrefs.SetString("Top18n",name1);
						namess.enabled = true;
						return;
					}
					else
					{
						PlayerPrefs.SetInt("Top38",cl.maxscore8[1]);
						PlayerPrefs.SetString("Top38n",cl.nmaxscore8[1]);
						PlayerPrefs.SetInt("Top28",yourscore1);
						PlayerPrefs.SetString("Top28n",name1);
						namess.enabled = true;
						return;
					}
				}
				else
				{
					PlayerPrefs.SetInt("Top38",yourscore1);
					PlayerPrefs.SetString("Top38n",name1);
					namess.enabled = true;
					return;
				}
			}
		}
		// Reached only on a frame where nothing was placed. All 24 scores and names are reloaded
		// into cl. A song that was never scored reads as 0 in each place, so any score above 0 is
		// placed.
		PlayerPrefs.Save();

		cl.maxscore1[0] = PlayerPrefs.GetInt ("Top11");
		cl.maxscore1[1] = PlayerPrefs.GetInt ("Top21");
		cl.maxscore1[2] = PlayerPrefs.GetInt ("Top31");
		cl.maxscore2[0] = PlayerPrefs.GetInt ("Top12");
		cl.maxscore2[1] = PlayerPrefs.GetInt ("Top22");
		cl.maxscore2[2] = PlayerPrefs.GetInt ("Top32");
		cl.maxscore3[0] = PlayerPrefs.GetInt ("Top13");
		cl.maxscore3[1] = PlayerPrefs.GetInt ("Top23");
		cl.maxscore3[2] = PlayerPrefs.GetInt ("Top33");
		cl.maxscore4[0] = PlayerPrefs.GetInt ("Top14");
		cl.maxscore4[1] = PlayerPrefs.GetInt ("Top24");
		cl.maxscore4[2] = PlayerPrefs.GetInt ("Top34");
		cl.maxscore5[0] = PlayerPrefs.GetInt ("Top15");
		cl.maxscore5[1] = PlayerPrefs.GetInt ("Top25");
		cl.maxscore5[2] = PlayerPrefs.GetInt ("Top35");
		cl.maxscore6[0] = PlayerPrefs.GetInt ("Top16");
		cl.maxscore6[1] = PlayerPrefs.GetInt ("Top26");
		cl.maxscore6[2] = PlayerPrefs.GetInt ("Top36");
		cl.maxscore7[0] = PlayerPrefs.GetInt ("Top17");
		cl.maxscore7[1] = PlayerPrefs.GetInt ("Top27");
		cl.maxscore7[2] = PlayerPrefs.GetInt ("Top37");
		cl.maxscore8[0] = PlayerPrefs.GetInt ("Top18");
		cl.maxscore8[1] = PlayerPrefs.GetInt ("Top28");
		cl.maxscore8[2] = PlayerPrefs.GetInt ("Top38");
		cl.nmaxscore1[0] = PlayerPrefs.GetString ("Top11n");
		cl.nmaxscore1[1] = PlayerPrefs.GetString ("Top21n");
		cl.nmaxscore1[2] = PlayerPrefs.GetString ("Top31n");
		cl.nmaxscore2[0] = PlayerPrefs.GetString ("Top12n");
		cl.nmaxscore2[1] = PlayerPrefs.GetString ("Top22n");
		cl.nmaxscore2[2] = PlayerPrefs.GetString ("Top32n");
		cl.nmaxscore3[0] = PlayerPrefs.GetString ("Top13n");
		cl.nmaxscore3[1] = PlayerPrefs.GetString ("Top23n");
		cl.nmaxscore3[2] = PlayerPrefs.GetString ("Top33n");
		cl.nmaxscore4[0] = PlayerPrefs.GetString ("Top14n");
		cl.nmaxscore4[1] = PlayerPrefs.GetString ("Top24n");
		cl.nmaxscore4[2] = PlayerPrefs.GetString ("Top34n");
		cl.nmaxscore5[0] = PlayerPrefs.GetString ("Top15n");
		cl.nmaxscore5[1] = PlayerPrefs.GetString ("Top25n");
		cl.nmaxscore5[2] = PlayerPrefs.GetString ("Top35n");
		cl.nmaxscore6[0] = PlayerPrefs.GetString ("Top16n");
		cl.nmaxscore6[1] = PlayerPrefs.GetString ("Top26n");
		cl.nmaxscore6[2] = PlayerPrefs.GetString ("Top36n");
		cl.nmaxscore7[0] = PlayerPrefs.GetString ("Top17n");
		cl.nmaxscore7[1] = PlayerPrefs.GetString ("Top27n");
		cl.nmaxscore7[2] = PlayerPrefs.GetString ("Top37n");
		cl.nmaxscore8[0] = PlayerPrefs.GetString ("Top18n");
		cl.nmaxscore8[1] = PlayerPrefs.GetString ("Top28n");
		cl.nmaxscore8[2] = PlayerPrefs.GetString ("Top38n");
	
	

		// Escape goes through onPause, which does nothing unless a round is running.
		if(Input.GetKeyDown("escape"))
		{ 
			onPause();
		}
		// Versus and song 8 refill lives to 10, 15 and 25 every frame just before the check below.
		// Those rounds therefore end through stopnotes rather than through lives.
		if(mode == 0)
		{
			cl.hlives = 10;
			cl.mlives = 15;
			cl.elives = 25;
			livescore.enabled = false;
			livestext.enabled = false;
		}
		if(mode == 1)
		{
			livescore.enabled = true;
			livestext.enabled = true;
		}
		if(music == 8)
		{
			cl.hlives = 10;
			cl.mlives = 15;
			cl.elives = 25;
		}
		// Any one counter at zero ends the round as a loss, and counterOver makes endGame show
		// game over in arcade. StopAllCoroutines cancels the song timer and note coroutines before
		// noteErased starts again. Lives are refilled so this branch does not fire again on the
		// next frame.
		if(cl.hlives <= 0 || cl.mlives <= 0 || cl.elives <= 0)
		{
			y = 0;
			z = 0;
			Time.timeScale = 1;
			pause = 0;
			counterOver = 1;
			StopAllCoroutines();
			hideNotes();
			StopCoroutine("stopnotes");
			StartCoroutine (noteErased());
			allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			
			foreach (AudioSource audioS in allAudioSources)
			{
				audioS.Stop();
			}
			cl.hlives = 10;
			cl.mlives = 15;
			cl.elives = 25;
			pnote1.SetActive (false);
			pnote2.SetActive (false);
			pnote3.SetActive (false);
			pnote4.SetActive (false);
			note1h.SetActive (false);
			note2h.SetActive (false);
			note3h.SetActive (false);
			note4h.SetActive (false);
			note2m.SetActive (false);
			note3m.SetActive (false);
			note4m.SetActive (false);
			note2e.SetActive (false);
			note3e.SetActive (false);
			endGame();
		}

	}
	/// <summary>
	/// Waits 1.2 scaled seconds, then zeroes the scores and note counts in cl and refills lives to
	/// 10, 15 and 25. When started by tryagain or restart, this lands 1.2 s into the new round.
	/// </summary>
	IEnumerator delayLives()
	{
		yield return new WaitForSeconds(1.2f);
		cl.yourScore = 0;
		cl.enemyscore = 0;
		cl.missedscore = 0;
		cl.maxnotes = 0;
		cl.hlives = 10;
		cl.mlives = 15;
		cl.elives = 25;
	}
	/// <summary>
	/// StopAllCoroutines runs first so the old round's stopnotes timer cannot end the new round.
	/// Every difficulty branch makes the same startPlay call, and any other difficulty value starts
	/// no round.
	/// </summary>
	public void tryagain()
	{
		Time.timeScale = 1;
		StopAllCoroutines();
		y = 0;
		z = 0;
		StartCoroutine (delayLives ());
		StartCoroutine (noteErased ());
		if (difficulty == 0)
		{
			
			startPlay();
		} 
		else if (difficulty == 1)
		{
			
			startPlay();
		}	
		else if (difficulty == 2)
		{

			startPlay();

		}
	}
	/// <summary>
	/// Unlike tryagain, clears the scores and result keys itself and goes through startDiff. It
	/// therefore starts a round for any difficulty value and sets canvasNumber to 4.
	/// </summary>
	public void restart()
	{
		Time.timeScale = 1;
		y = 0;
		z = 0;
		cl.yourScore = 0;
		cl.enemyscore = 0;
		cl.maxcomboint = 0;
		yourscore.text = "0";
		enemyscore.text = "0";
		PlayerPrefs.DeleteKey("Max Combo");
		PlayerPrefs.DeleteKey("your score");
		PlayerPrefs.DeleteKey("enemy score");
		PlayerPrefs.DeleteKey("Good");
		PlayerPrefs.DeleteKey("perfect");
		PlayerPrefs.DeleteKey("max notes");
		PlayerPrefs.DeleteKey("missed notes");
		PlayerPrefs.Save();
		StopAllCoroutines();
		StartCoroutine (delayLives ());
		startDiff();

	}
	/// <summary>
	/// changescene is a scene build index and is passed straight to LoadLevel.
	/// </summary>
	public void apploadlevel(int changescene)
	{ 
		Application.LoadLevel(changescene); 
	}
	
	public void exitGame ()
	{
		Application.Quit ();
	}
	/// <summary>
	/// The round's figures are written to PlayerPrefs and then read back into the fields ending in
	/// 1. Update compares yourscore1 against the top-three table from the next frame on, until
	/// picking a song or starting a round sets it back to 0.
	/// </summary>
	void endGame()
	{
		// With pause at 0, escape on the end screen does nothing. Refilling lives keeps the lives
		// check in Update from calling endGame again.
		pause = 0;
		cl.hlives = 10;
		cl.mlives = 15;
		cl.elives = 25;
		StartCoroutine (noteErased ());
		PlayerPrefs.SetInt(cl.maxcombostring,cl.maxcomboint);
		PlayerPrefs.SetInt(cl.yourScoreString,cl.yourScore);
		PlayerPrefs.SetInt(cl.enemyscoreString,cl.enemyscore);
		PlayerPrefs.SetInt(cl.goodscorestring,cl.goodscore);
		PlayerPrefs.SetInt(cl.perfectscorestring,cl.perfectscore);
		PlayerPrefs.SetInt(cl.missedscorestring,cl.missedscore);
		PlayerPrefs.SetInt(cl.maxnotestring,cl.maxnotes);
		PlayerPrefs.Save();
		maxcombo1 = PlayerPrefs.GetInt (cl.maxcombostring);
		yourscore1 = PlayerPrefs.GetInt (cl.yourScoreString);
		enemyscore1 = PlayerPrefs.GetInt (cl.enemyscoreString);
		goodscore1 = PlayerPrefs.GetInt (cl.goodscorestring);
		perfectscore1 = PlayerPrefs.GetInt (cl.perfectscorestring);
		missedscore1 = PlayerPrefs.GetInt (cl.missedscorestring);
		maxnote1 = PlayerPrefs.GetInt (cl.maxnotestring);
		name1 = PlayerPrefs.GetString("Names");
		// Arcade shows game over only after a lives loss, then clears the flag. Versus compares
		// the scores, and a tie counts as a win because only a lower score loses.
		if(mode == 1)
		{

			if(counterOver == 1)
			{
				
				title.text = "GAME OVER!";
				backtomode.SetActive(false);
				gameober.SetActive(true);
				counterOver = 0;
			}
			else
			{
				
				title.text = "CONGRATULATIONS!";
				backtomode.SetActive(true);
				gameober.SetActive(false);
			}

		}
		if (mode == 0)
		{
			if(cl.yourScore < cl.enemyscore)
			{
				
				title.text = "YOU LOSE!";
			}
			else
			{
				title.text = "YOU WON!";
			}
			backtomode.SetActive(true);
			gameober.SetActive(false);
		}
		PlayerPrefs.Save ();
		t1.text = yourscore1.ToString ();
		t2.text = enemyscore1.ToString ();
		t3.text = maxnote1.ToString ();
		t4.text = perfectscore1.ToString ();
		t5.text = goodscore1.ToString ();
		t6.text = missedscore1.ToString ();
		t7.text = maxcombo1.ToString ();
		arcademenu.enabled = false;
		instrumentsmenu.enabled = false;
		difficultymenu.enabled = false;
		musicmenu.enabled = false;
		pausemenu.enabled = false;
		endmenu.enabled = true;
		scoremenu.enabled = false;
		text.SetActive (false);
		bg3.SetActive (false);
		bg1.SetActive (false);
		bg2.SetActive (false);
		bg4.SetActive (false);
		bg5.SetActive (false);
		bg6.SetActive (false);
		bg7.SetActive (true);

	}
	/// <summary>
	/// Copies the typed name into name1 and its label. startMode calls it just before saving name1.
	/// </summary>
	void hscore()
	{
		name1 = namess.text;
		name2.text = name1;
	}
	/// <summary>
	/// Acts only when y is at least z. A first round leaves y at 1 and z at 0, so the random pick
	/// can start a bonus round. When y equals z, it returns to the song menu. It does nothing when
	/// y is below z.
	/// </summary>
	public void backend()
	{
		if (y > z)
		{

			// Range(0, Length) has an exclusive upper bound, so each of the four places in
			// randomscore has an equal chance of being picked; the third starts the bonus round.
			random = UnityEngine.Random.Range(0,randomscore.Length);
			if(random == 2)
			{
				pause = 1;
				z++;
				music = 8;
				cl.maxcomboint = 0;
				cl.enemyscore = 0;
				cl.yourScore = 0;
				cl.missedscore = cl.maxnotes = 0;
				StartCoroutine(bonusText());
				// The bonus round hides the enemy and lives labels. Update refills lives every
				// frame while music is 8.
				enemytext.enabled = false;
				enemyscore.enabled = false;
				livescore.enabled = false;
				livestext.enabled =false;
				if (difficulty == 0)
				{
					
					startPlay();
					// startPlay raises y first. Setting y to z-1, which is 0 after a first bonus,
					// then makes the next backend call find y equal to z, so it returns to the
					// menu instead of offering another bonus.
					y = z-1;
					z = 0;
				} 
				else if (difficulty == 1)
				{
					
					startPlay();
					y = z-1;
					z = 0;
					
					
				}	
				else if (difficulty == 2)
				{
					
					startPlay();
					y = z-1;
					z = 0;
					
				}
			}
			else
			{
				// Returns to the song menu in arcade mode, with mode forced to 1 even after
				// versus. Clip 0 plays at once, since playSong has no wait for music 0.
				startarcade();
				music = 0;
				StartCoroutine (playSong());
			}
		}
		else if (y == z)
		{
			startarcade();
			music = 0;
			StartCoroutine (playSong());
		}
		
	}
	/// <summary>
	/// Shows the bonus label for 2 scaled seconds, then hides it.
	/// </summary>
	IEnumerator bonusText()
	{
		comboBonus.enabled = true;
		comboBonus.text = "BONUS ROUND";
		yield return new WaitForSeconds(2f);
		comboBonus.enabled = false;
	}
}
