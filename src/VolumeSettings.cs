using UnityEngine;

public class VolumeSettings : MonoBehaviour
{
	public AudioControl	audioControl;

	// Switches the music: "Valume_Mucis" 1 is off, applied at once as AudioControl does at start.
	public void VolumeButton()
	{
		int off = PlayerPrefs.GetInt("Valume_Mucis")==1 ? 0 : 1;
		PlayerPrefs.SetInt("Valume_Mucis",off);
		AudioListener.volume = 1-off;
		audioControl.pause = off==1;
	}
}
