using UnityEngine;

public class goodscore : MonoBehaviour {

	public classlib cl;
	// Use this for initialization
	void Start () {

		//must delete the existing keys stored in the class.
		PlayerPrefs.DeleteKey (cl.goodscorestring);
	
	}
	void OnCollisionEnter(Collision collision)
	{
		//the notes with the target_box are tagged as "note collider"
		//effectively putting this script onto the button.
		if (collision.gameObject.tag == "note_collider") 
		{
			cl.goodscore++;//add to count

		}
		

	}
	// Update is called once per frame
	void Update () {
		//post the scores.
		PlayerPrefs.SetInt(cl.goodscorestring , cl.goodscore);
		PlayerPrefs.Save();
	
	}


}
