/*
 * Plays one clip once through this object's AudioSource, timeDelay seconds (3 by default) after
 * start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class startMusic : MonoBehaviour
{
	public AudioClip aud;

	public AudioSource aud1;

	public int timeDelay;

	public startMusic()
	{
		timeDelay = 3;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(timeDelay);
		// Fetched only after the wait, so an AudioSource must be on this object by then.
		aud1 = GetComponent<AudioSource>();
		aud1.PlayOneShot(aud);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
