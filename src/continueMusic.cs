/*
 * Plays background music that survives scene loads and stops it once the scene named sceneName is
 * loaded.
 */
using UnityEngine;

public class continueMusic : MonoBehaviour {
	/// <summary>
	/// Static flag shared by all instances: later copies skip playing and are not kept across
	/// loads.
	/// </summary>
	private static bool AudioBegin = false; 
	
	public string sceneName;

	void Start () {

		AudioSource MyAudioSource = GetComponent<AudioSource>();

		if (AudioBegin == false) {
			MyAudioSource.Play();
			DontDestroyOnLoad(gameObject);
			AudioBegin = true;
		}
	}

	void Update () {
		
		AudioSource MyAudioSource = GetComponent<AudioSource>();
		
		if (Application.loadedLevelName == sceneName)
		{
			MyAudioSource.Stop();
			// Clearing the flag lets the next instance that starts play the music and persist.
			AudioBegin = false;
		}
	}
}
