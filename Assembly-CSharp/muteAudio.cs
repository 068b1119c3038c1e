using UnityEngine;

public class muteAudio : MonoBehaviour {

	private AudioSource[] allAudioSources;

	public AudioListener[] au1;
	public int y;
	public bool isOn1;

	// Use this for initialization
	void Start () {
		// Only the first AudioListener found is toggled. If the scene has none, au1[0] is out of
		// range.
		au1 = FindObjectsOfType(typeof(AudioListener)) as AudioListener[];
		// This object is kept across scene loads, so y and isOn1 carry over between menus.
		DontDestroyOnLoad(this.transform.gameObject);
		if (isOn1 || y == 1) {
			au1 [0].enabled = false;


		}

		if (isOn1 == false && y == 1) {
			au1 [0].enabled = true;

		}
	}

	public void mute(){



	}


	public void OnValueChanged (bool isOn) {
		isOn1 = isOn;
		// Turning the toggle off while y is 1 runs both blocks: the listener is disabled, then
		// re-enabled, and y is reset to 0.
		if (isOn || y == 1) {
			y = 1;
			au1 [0].enabled = false;


		}

		if (isOn == false && y == 1) {
			au1 [0].enabled = true;
			y = 0;

		}

		// Stores 1 when muted and 0 when not.
		PlayerPrefs.SetInt ("mute", y);
	}

	// Update is called once per frame
	void Update () {
		// Fetched again every frame so a listener in a newly loaded scene is found.
		au1 = FindObjectsOfType(typeof(AudioListener)) as AudioListener[];
		// A mute stored by an earlier run holds again; y keeps its value while the key is unset.
		y = PlayerPrefs.GetInt ("mute", y);
		isOn1 = y == 1;
		DontDestroyOnLoad(this.gameObject);
		if (isOn1 || y == 1) {
			au1 [0].enabled = false;


		}

		if (isOn1 == false && y == 1) {
			au1 [0].enabled = true;

		}
		
	}
}
