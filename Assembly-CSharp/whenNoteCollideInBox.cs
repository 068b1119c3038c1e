/*
 * Keeps the missed canvas hidden except for a half-second flash after each note_collider hit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class whenNoteCollideInBox : MonoBehaviour {

	public Canvas missedmenu;

	// Use this for initialization
	void Start () {
		missedmenu = missedmenu.GetComponent<Canvas>();
		missedmenu.enabled = false;

	}

	IEnumerator showMissed() {
		missedmenu.enabled = true;
		// A hit during a flash is cut short when the earlier timer ends.
		yield return new WaitForSeconds (0.5f);
		missedmenu.enabled = false;
	}
	
	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "note_collider") {
			StartCoroutine (showMissed ());
		}
	}
}
