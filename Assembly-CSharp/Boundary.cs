using UnityEngine;

//for the tool to make the background move
[System.Serializable]
public class Boundary
{
	/// <summary>
	/// Serializable so the four limits show as fields in the Inspector.
	/// </summary>
	public float xMin, xMax, yMin, yMax;
}
