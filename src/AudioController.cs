/*
 * Plays the crash clip once on this object's AudioSource.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
	public AudioClip crashSound;

	public void PlayCrashSound ()
	{
		GetComponent<AudioSource> ().PlayOneShot (crashSound);
	}
}
