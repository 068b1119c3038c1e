/*
 * animate() plays animate_pushnote3, while a mouse release here plays animate_pushnote1.
 */
using UnityEngine;

public class pushNote2 : MonoBehaviour {


	public Animation pushnote;




	public void animate()
	{
		pushnote.Play ("animate_pushnote3");
	}

	void OnMouseUp()
	{
		Debug.Log ("note1");
		pushnote.Play ("animate_pushnote1");
	}
}
