using UnityEngine;

//for the animation of MISSED.
public class collisionMissed : MonoBehaviour {


	public Transform missedText;
	public float x;
	public float y;
	public float z;

	public GameObject go;

	// Use this for initialization
	void Start () 
	{
		go.SetActive (false);
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// Any other tag hides the indicator again, so only box_collider hits show it.
		if (collision.gameObject.tag == "box_collider") 
		{
			go.SetActive(true);
		}
		
		else
		{
			go.SetActive(false);
		}
	}


}
