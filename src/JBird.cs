/*
 * While the AudioSource is idle, plays a random clip from sounds now and then.
 */
using UnityEngine;
using System;

public class JBird : MonoBehaviour {

	public AudioClip[] sounds;
	private AudioSource audioSource;

	static System.Random rnd = new System.Random();

	// Use this for initialization
	void Start () {
		audioSource = (AudioSource) GetComponent(typeof (AudioSource));
	}

	void FixedUpdate () {
		if(!audioSource.isPlaying) {
			int j = rnd.Next(1000);
			// Only 998 and 999 pass, so about 2 in 1000 fixed steps start a chirp.
			if(j > 997) {
				j = rnd.Next(sounds.Length);
				if(sounds[j].isReadyToPlay){
					audioSource.PlayOneShot(sounds[j]);		
				}				
			}
		}
	}
}
