using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement; //for unity 5.3.4f1...((for load level function))


public class menuscript : MonoBehaviour {

	// Use this for initialization
	public Canvas mainmenu;
	public GameObject waitpanel;
	//menuscript serves a compilation,
	//contains several functions/events that triggers when clicking an objet(main menu)
	//loads level etc.


	void Start () {
		mainmenu = mainmenu.GetComponent<Canvas> ();

		waitpanel.SetActive (false);

	}

	//functions

	//open main menu

	public void startArcade()
	{

		 mainmenu.enabled = true;
	}

	//exit game
	public void exitgame ()
	{

		Application.Quit();


	}


	//loads level with a waitpanel in between
	IEnumerator StartAsync()
	{
		// Loads "try" by name in the background; the wait panel stays up until the new scene
		// replaces this one.
		AsyncOperation async = Application.LoadLevelAsync("try");
		yield return async;
		Debug.Log ("Loading complete");
	}

	public void apploadtry()
	{
		
		waitpanel.SetActive (true);
		StartCoroutine(StartAsync());
	}


	/// <summary>
	/// Takes a build index, unlike apploadtry, which loads by name.
	/// </summary>
	public void apploadlevel(int changescene)
	{

		waitpanel.SetActive (true);
		Application.LoadLevel (changescene);
	}


}
