using UnityEngine;
using System.Collections;

public class fadeoutLoadLevel : MonoBehaviour {
	public int changescene;
	// Use this for initialization
	void Start () {
		StartCoroutine(fadeOutAndLoad ());
	}
	
	IEnumerator fadeOutAndLoad()
	{
		//for "exit" scene, the scene that automatically closes itself after time x 
		yield return new WaitForSeconds (6f);
		// Needs an object named "_manager" with fadeIn; the returned value is waited out before
		// loading.
		float fadeTime = GameObject.Find("_manager").GetComponent<fadeIn>().BeginFade(1);
		//fade in the screen
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel (changescene);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
