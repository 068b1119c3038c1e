/*
 * On a note_collider hit, adds a random sum to the shared enemy score, zeroes the combo and takes
 * one life for the current difficulty; Update shows the score and maps difficulty 0–2 to diff 1–3.
 */
using UnityEngine;
using UnityEngine.UI;

public class missedCombo : MonoBehaviour {

	public classlib cl;
	public menuscript2 menu;

	public Text enemyscore;

	public int random;

	public int[] randomscore = {0,0,300,500};
	// Use this for initialization
	void Start () {
		enemyscore.text = cl.enemyscore.ToString();

	}

	// Update is called once per frame
	void Update () {
		enemyscore.text = cl.enemyscore.ToString ();

		if (menu.difficulty == 0) {
			cl.diff = 1;
		} else if (menu.difficulty == 1) {
			cl.diff = 2;
		} else if (menu.difficulty == 2) {
			cl.diff = 3;
		}
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "note_collider") {

			// Range's integer upper bound is exclusive, so any of the four entries can be drawn,
			// and half the draws add 0.
			random = randomscore [Random.Range (0, randomscore.Length)];
			cl.enemyscore = cl.enemyscore + random;

			cl.comboint = 0;

			if (menu.difficulty == 0) {
				cl.elives--;
			} else if (menu.difficulty == 1) {
				cl.mlives--;
			} else if (menu.difficulty == 2) {
				cl.hlives--;
			}

		}
	}
}
