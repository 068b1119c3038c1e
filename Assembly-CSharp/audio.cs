/*
 * Plays the attached AudioSource and keeps its object alive across scene loads, waiting two
 * seconds first on the splash screen. A static flag stops later instances from starting playback
 * again.
 */
using UnityEngine;
using System.Collections;

public class audio : MonoBehaviour {

	private static bool AudioBegin = false;
	// Use this for initialization
	void Start () {
	
	}
	void Awake () {
		StartCoroutine(delay ());

	}

	IEnumerator delay()
	{
		if (Application.loadedLevelName == "thesis splash screen") 
		{
					yield return new WaitForSeconds (2f);
		}

		if (Application.loadedLevelName == "thesissample" && AudioBegin) 
		{

			yield return new WaitForSeconds (0f);
		} 
		if(!AudioBegin)
		{
			GetComponent<AudioSource>().Play ();
			DontDestroyOnLoad (gameObject);
			AudioBegin = true;
		}
	}
	// Update is called once per frame
	void Update () {

		if (Application.loadedLevelName == "thesissample" && AudioBegin) {
			AudioBegin = true;
		}

		// Clearing the flag in the "try" scene lets the next instance that wakes start its own
		// playback.
		if (Application.loadedLevelName == "try") 
		{
			AudioBegin = false;
		}
	
	}
}
