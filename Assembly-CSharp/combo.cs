using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement; //for unity 5.3.4f1...((for load level function))
//...................................................
//yields the collision and animation, not complete.
public class combo : MonoBehaviour {


	public Canvas combomenu;
	public Text Combo;
	public Text maxcombo;
	public Text YourScore;
	public Text enemyscore;
	public Text Lives;

	public int random;
	/// <summary>
	/// Each entry is equally likely, so half of all hits add nothing; the rival averages
	/// (0+0+300+500)/4 = 200 per hit.
	/// </summary>
	public int[] randomscore = new int[]{0,0,300,500}; //randomly generates a score based on this array
	public classlib cl; //call a class and store it
	public int score; //score
	


	//for audio
	public AudioClip[] audioClip;
	public AudioSource aud;

	// Use this for initialization
	void Start () 
	{
		combomenu = combomenu.GetComponent<Canvas> ();
		Combo = Combo.GetComponent<Text>();
		combomenu.enabled = false;
		Combo.text = cl.comboint.ToString();
		YourScore.text  = cl.yourScore.ToString ();//set your score here

		//sets a different amount of lives, based on the difficulty that the player chose.
		if (cl.diff == 1) 
		{
			Lives.text = cl.elives.ToString ();
		} 
		else if (cl.diff == 2) 
		{
			Lives.text = cl.mlives.ToString ();
		} 
		else if (cl.diff == 3) 
		{
			Lives.text = cl.hlives.ToString ();
		}


		enemyscore.text = cl.enemyscore.ToString (); //set enemy's score
		maxcombo.text = cl.maxcomboint.ToString ();//set canvas max combo to current max combo from cl.maxcomboint


		//for testing, is neccessary for final product
		PlayerPrefs.DeleteKey (cl.maxcombostring);

	}
	

	IEnumerator showCombo()
	{
		//changes the display 
		combomenu.enabled = true;
		yield return new WaitForSeconds(0.3f);
		combomenu.enabled = false;
	}


	//collision animation for combo
	void OnCollisionEnter(Collision collision)
	{
		//the note with the script "comboCollision" only , will trigger this scipt.
		//compares the game object tag.
		if (collision.gameObject.tag == "note_collider")
		{
			playSound(0);
			
			//for selecting a random value from a given array of scores ,
			// a different score will then be added to the total.
			random = randomscore[Random.Range(0, randomscore.Length)];
			cl.enemyscore = cl.enemyscore + random;
			// score is set per instance; with 0 the player's total does not change.
			cl.yourScore = cl.yourScore + score;

			cl.maxnotes++; //how many notes did the player pass.?
			cl.comboint++;//if player hits a note,then...pass
			Combo.text = cl.comboint.ToString();
			StartCoroutine (showCombo());
			
		}
	}

	// Update is called once per frame
	void Update () 
	{
		//differentiates results based on difficulty.
		if(cl.diff == 1)
			Lives.text = cl.elives.ToString();
		else if (cl.diff == 2)
			Lives.text = cl.mlives.ToString();
		else if (cl.diff == 3)
			Lives.text = cl.hlives.ToString();


		//setting scores:
		enemyscore.text = cl.enemyscore.ToString();
		YourScore.text = cl.yourScore.ToString();

		//if combo reaches a new record, to store:
		if (cl.comboint >= cl.maxcomboint) 
		{

			PlayerPrefs.SetInt(cl.maxcombostring , cl.comboint);
			
			
			PlayerPrefs.Save();
			
			
			// The label is set before the read-back, so it shows the old record for one frame.
			maxcombo.text = cl.maxcomboint.ToString();
			cl.maxcomboint = PlayerPrefs.GetInt(cl.maxcombostring, 0);
		}
	}



	//function for playing audio
	void playSound(int clip)
	{
		aud.clip = audioClip [clip];
		aud.Play ();
	}
}
