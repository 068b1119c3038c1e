/*
 * animate() plays the animate_pushnote4 clip on the assigned Animation.
 */
using UnityEngine;

public class pushNote3 : MonoBehaviour {


	public Animation pushnote;



	public void animate()
	{
		pushnote.Play ("animate_pushnote4");
	}


}
