using UnityEngine;

//not included in the game itself.
//for testing, ignore the mouse down.
//just a script to make the notes(not the button note) fall.
//can be used for further development.

public class fallingnote : MonoBehaviour {

	public float fallSpeed = 50f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime, so fallSpeed is units per second whatever the frame rate.
		transform.Translate(Vector3.down * fallSpeed * Time.deltaTime);
		
	}

	void OnMouseDown()
	{
		Destroy (gameObject);
	}
}
