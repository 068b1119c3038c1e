using UnityEngine;

public class missedscore : MonoBehaviour {
	
	public classlib cl;
	// Use this for initialization
	void Start () {
		// The stored count is cleared when the scene starts. Update then rewrites and saves it
		// every frame.
		PlayerPrefs.DeleteKey (cl.missedscorestring);
	}

	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt (cl.missedscorestring, cl.missedscore);

		PlayerPrefs.Save ();
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "note_collider") {

			cl.missedscore++;
			cl.maxnotes++;
		}
	}
}
