/*
 * Plays the animate_pushnote1 clip when animate() is called or a mouse button is released over
 * this collider.
 */
using UnityEngine;

public class pushNote1 : MonoBehaviour {


		public Animation pushnote;

		// Use this for initialization
		void Start () {
			pushnote = pushnote.GetComponent<Animation> ();
		}
		public void animate()
		{
		Debug.Log ("note1");
		pushnote.Play ("animate_pushnote1");
		}
		void OnMouseUp()
		{
		Debug.Log ("note1");
			pushnote.Play ("animate_pushnote1");
		}

}
