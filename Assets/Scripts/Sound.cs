/*
 * Plays the button clip while pref FX is 0, and starts or stops the attached source's clip.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	
	public AudioClip buttonSound;
	
	public void Play_FxSound(){
	
		if(PlayerPrefs.GetInt("FX") == 0)
		audio.PlayOneShot(buttonSound);
	}
	
	public void Set_BackGround(){
	
		audio.Play();
	}
	
	public void Stop_Background(){
	
		audio.Stop();
	}
}
