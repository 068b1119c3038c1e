using UnityEngine;

public class classlib : MonoBehaviour {


	/// <summary>
	/// Shared state that other scripts read and write through a reference.
	/// </summary>
	public int comboint;
	public int maxcomboint;
	public int yourScore;

	//bunch of arrays
	//for the leaderboard in the future.
	public int[] maxscore1;
	public int[] maxscore2;
	public int[] maxscore3;
	public int[] maxscore4;
	public int[] maxscore5;
	public int[] maxscore6;
	public int[] maxscore7;
	public int[] maxscore8;
	
	public string[] nmaxscore1;
	public string[] nmaxscore2;
	public string[] nmaxscore3;
	public string[] nmaxscore4;
	public string[] nmaxscore5;
	public string[] nmaxscore6;
	public string[] nmaxscore7;
	public string[] nmaxscore8;
	
	//keys for the stored values.
	public string maxcombostring = "Max Combo";
	public string yourScoreString = "your score";
	public string enemyscoreString = "enemy score";
	public string goodscorestring = "Good";
	public string perfectscorestring = "perfect";
	public string maxnotestring = "max notes";
	public string missedscorestring = "missed notes";

	//string storing player name etc. for future use.
	public string name11;

	public int enemyscore;
	public int goodscore;
	public int perfectscore;
	public int missedscore;
	public int maxnotes;
	public int diff; //for the difficulty  1 = easy, 2 = normal, 3 = hard

	//lives.
	public int elives = 25;
	public int mlives = 15;
	public int hlives = 10;

}
