/*
 * Repeatedly clones a prefab at this object's position, after a random first delay and a random
 * pause between clones.
 */
using System;
using UnityEngine;

[Serializable]
public class spawnObject : MonoBehaviour
{
	public GameObject prefab;

	public int timeDelay;

	public float[] choices = new float[] { 0.5f, 1f };

	public float start = 0.5f;

	public float howManyThings;

	public spawnObject()
	{
		// With the default two-entry array this is 2, so each pause lasts 0.5 to 2 seconds.
		howManyThings = choices.Length;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		// Both bounds are ints, so this waits a whole number of seconds from timeDelay up to 3.
		yield return new WaitForSeconds(UnityEngine.Random.Range(timeDelay, 4));
		while (true)
		{
			prefab.SetActive(true);
			yield return new WaitForSeconds(UnityEngine.Random.Range(start, howManyThings));
			UnityEngine.Object.Instantiate(prefab, transform.position, Quaternion.identity);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
