using UnityEngine;

public class loadlevel : MonoBehaviour {
	public GameObject confirm;
	// Use this for initialization
	void Start () {
		confirm.SetActive (false);
	}
		public void loadlevelel(int change)
		{
		Application.LoadLevel(change);
		}

	public void resetall()
	{
		confirm.SetActive (true);
	}
	public void yes()
	{
		confirm.SetActive (false);
		// Reached only through the confirm panel; erases every stored PlayerPrefs key.
		PlayerPrefs.DeleteAll ();
	}
	public void no()
	{
		confirm.SetActive (false);
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
