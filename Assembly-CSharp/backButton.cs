/*
 * Loads a scene by build index, for a UI button to call.
 */
using UnityEngine;

public class backButton : MonoBehaviour {

	//load level 
	public void appLoadLevel(int changingscene)
	{
		Application.LoadLevel (changingscene);
	}
}
