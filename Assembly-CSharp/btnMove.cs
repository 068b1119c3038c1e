using UnityEngine;

public class btnMove : MonoBehaviour {

	public bool pnote1;
	public bool pnote2;
	public bool pnote3;
	public bool pnote4;
	public Animation[] pn;
	// Use this for initialization
	void Start () {
		//play the animation in-editor(might not be neccessary here)
		pn[0].Play("finalpushnote");
		// Clip names do not follow slot order: slot 1 plays finalpushnote4, slot 3 finalpushnote2.
		pn[1].Play("finalpushnote4");
		pn[2].Play("finalpushnote3");
		pn[3].Play("finalpushnote2");
	}

	//play animation when on touch , purpose of the script
	public void OnTouchDown()
	{
		// The flags are independent, so several set at once play several animations.
		if (pnote1) {
			Debug.Log("note");
			pn[0].Play("finalpushnote");
		}
		
		if (pnote2) {
			Debug.Log("note2");
			pn[1].Play("finalpushnote4");
		}
		
		if (pnote3) {
			Debug.Log("note3");
			pn[2].Play("finalpushnote3");
		}
		
		if (pnote4) {
			Debug.Log("note4");
			pn[3].Play("finalpushnote2");
		}

	}
	
	void OnTouchUp()
	{
	}

	void OnTouchStay()
	{
	}

	void OnTouchExit()
	{
	}



}
