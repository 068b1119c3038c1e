using UnityEngine;

//fades the screen in when its scene starts, and out before fadeoutLoadLevel loads the next one.
public class fadeIn : MonoBehaviour {

	public CanvasGroup cover; //covers the screen; alpha 1 is fully covered.
	public float fadeSpeed = 0.8f; //alpha per second

	private float alpha = 1.0f;
	private int fadeDir = -1; //-1 clears the screen, 1 covers it.

	// Update is called once per frame
	void Update () {
		alpha = Mathf.Clamp01 (alpha + fadeDir * fadeSpeed * Time.deltaTime);
		cover.alpha = alpha;
	}

	//turns the fade and returns how many seconds it takes.
	public float BeginFade (int direction) {
		fadeDir = direction;
		return (direction > 0 ? 1.0f - alpha : alpha) / fadeSpeed;
	}
}
