using UnityEngine;

public class perfectscore : MonoBehaviour {
	public classlib cl;
	// Use this for initialization
	void Start () {
		// The stored count is cleared when the scene starts. Update then writes and saves the
		// running total every frame.
		PlayerPrefs.DeleteKey (cl.perfectscorestring);

	}

	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt (cl.perfectscorestring, cl.perfectscore);
		PlayerPrefs.Save ();
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "note_collider") {
			cl.perfectscore++;
		}
	}
}
