using UnityEngine;

public class menuscript3 : MonoBehaviour {

	public int music1;
	public int mode1;
	public int difficulty1;
	public int instruments1;

	// Use this for initialization
	void Start () {

		// PlayerPrefs.GetInt returns 0 for a key never saved, so unset choices read as 0.
		music1 = PlayerPrefs.GetInt ("music");
		mode1 = PlayerPrefs.GetInt ("mode");
		difficulty1 = PlayerPrefs.GetInt ("difficulty");
		instruments1 = PlayerPrefs.GetInt ("instruments");

	}

	// Update is called once per frame
	void Update () {

	}
}
