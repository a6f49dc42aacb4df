/*
 * Pauses and resumes game time by setting the global time scale to 0 or 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayPause : MonoBehaviour {

	public void Pause(){
		Time.timeScale = 0;
	}
	public void Play(){
		Time.timeScale = 1;
	}
}
