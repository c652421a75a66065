/*
 * Whether the player has the sound off, read from the "Sound" setting that SoundOnOff stores: any
 * value but "On" is off, as in SoundOnOff.CheckSound.
 */
using UnityEngine;

public class mute : MonoBehaviour {
	public static bool mute1 {
		get { return PlayerPrefs.GetString("Sound") != "On"; }
	}
}
