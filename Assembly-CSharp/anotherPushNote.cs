/*
 * Logs which of three note textures a newly begun touch or left mouse press lands on. Each note is
 * tested separately, so overlapping notes all log for one press, and every new touch in a frame is
 * checked.
 */
using UnityEngine;

public class anotherPushNote : MonoBehaviour {
	public GUITexture note1;
	public GUITexture note2;
	public GUITexture note3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.touchCount>0){
			
			for(int i=0;i<Input.touchCount;i++){
				
				Touch t= Input.GetTouch(i);
				
				if(t.phase==TouchPhase.Began){
					
					if(note1.HitTest(t.position,Camera.main)){
						Debug.Log("note 1");
					}
					if(note2.HitTest(t.position,Camera.main)){
						Debug.Log("note 2");
					}
					if(note3.HitTest(t.position,Camera.main)){
						Debug.Log("note 3");
					}
					
				}
				
				
				if(t.phase==TouchPhase.Ended){
					
				}
			}
		}
		
		
		// The mouse path repeats the touch checks using Input.mousePosition, so the notes also
		// respond to clicks.
		if(Input.GetMouseButtonDown(0)){
			
			if(note1.HitTest(Input.mousePosition,Camera.main)) {
				Debug.Log ("note 1");
				
			}
			if(note2.HitTest(Input.mousePosition,Camera.main)) {
				Debug.Log ("note 2");
				
			}
			if(note3.HitTest(Input.mousePosition,Camera.main)) {
				Debug.Log ("note 3");
				
			}
			
		}
		
		if(Input.GetMouseButtonUp(0)){
		}
	}
}
