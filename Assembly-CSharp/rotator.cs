using UnityEngine;

public class rotator : MonoBehaviour {



	public float xspeed = 0.0f;
	public float yspeed = 0.0f;
	public float zspeed = 0.0f;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Speeds are in degrees per second because they are scaled by deltaTime. For example, 90
		// gives a quarter turn each second.
		transform.Rotate(xspeed * Time.deltaTime, yspeed* Time.deltaTime, zspeed* Time.deltaTime);
	}
}
