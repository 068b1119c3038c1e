/*
 * Destroys this object on its first contact with a box_collider, missed_note, good_note,
 * note_eraser or perfect_note object, logging a label for that tag; any other tag leaves it in
 * place.
 */
using UnityEngine;
using UnityEngine.UI;

public class onCollision : MonoBehaviour {

	public Transform prefab;

	// Use this for initialization
	void Start () {

	}

	void OnCollisionEnter(Collision collision){
		// The chain stops at the first tag that matches; box_collider and missed_note log the same
		// Missed label.
		if (collision.gameObject.tag == "box_collider") {


			Debug.Log ("Missed!");


			Destroy (this.gameObject);

		}else

		if (collision.gameObject.tag == "missed_note") {


			Debug.Log ("Missed!");


			Destroy (this.gameObject);

		} else 

			if (collision.gameObject.tag == "missed_note" && collision.gameObject.tag == "good_note") {
				Debug.Log ("Bad!");

				Destroy (this.gameObject);
			}else

			if (collision.gameObject.tag == "good_note") {
			Debug.Log ("Good!");

			Destroy (this.gameObject);

			if (collision.gameObject.tag == "perfect_note") {

				Debug.Log ("Cloed Enough!");

				Destroy (this.gameObject);
			}
		}



			else 


			if (collision.gameObject.tag == "note_eraser") {

				Debug.Log ("Destroyed");

			Destroy (this.gameObject);


		} else

			if (collision.gameObject.tag == "perfect_note") {
			Debug.Log ("Perfect!");

			Destroy (this.gameObject);
		}
				else 
		{
		}
	}
}
