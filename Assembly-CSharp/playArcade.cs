/*
 * Hides the arcade menu at start; clicking this collider shows it and hides the main menu.
 */
using UnityEngine;

public class playArcade : MonoBehaviour {

	public Canvas arcademenu;
	public Canvas mainmenu;

	// Use this for initialization
	void Start () {
		arcademenu.enabled = false;
	}
	
	void OnMouseDown(){
		arcademenu.enabled = true;
		mainmenu.enabled = false;

	}	
}
