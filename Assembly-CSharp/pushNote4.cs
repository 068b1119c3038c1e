/*
 * Each frame, plays animate_pushnote2 for every touch that begins inside this object's GUITexture.
 */
using UnityEngine;

public class pushNote4 : MonoBehaviour {


	public Animation pushnote;



	void Update() {
		if (Input.touches.Length > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)) {

					// Only the Began phase counts, so a held finger triggers once.
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						
						pushnote.Play ("animate_pushnote2");
					
					}


				}
			}
		}
	}

	void animate(){
		pushnote.Play ("animate_pushnote2");
	}
}
