/*
 * Switches between the main, pause and exit canvases. Pause toggles between frozen time (timeScale
 * 0) with the pause canvas and normal time with the main canvas; exit shows only the exit canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseScript : MonoBehaviour {
	public bool paused;
	public Canvas mainCanvas;
	public Canvas pauseCanvas;
	public Canvas exitCanvas;

	// Use this for initialization
	void Start () {
		paused = false;
		pauseCanvas.enabled = false;
		exitCanvas.enabled = false;
		mainCanvas.enabled = true;
	}
	public void Pause(){
		paused = !paused;
		if (paused) {
			Time.timeScale = 0;
			pauseCanvas.enabled = true;
			mainCanvas.enabled = false;
		} else if(!paused) {
			Time.timeScale = 1;
			pauseCanvas.enabled = false;
			exitCanvas.enabled = false;
			mainCanvas.enabled = true;
		}
	}
	public void restart(){
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
		// timeScale is global and survives the scene reload, so it is set back to 1 here.
		Time.timeScale = 1;
		pauseCanvas.enabled = false;
		mainCanvas.enabled = true;

	}
	public void exit(){
		pauseCanvas.enabled = false;
		mainCanvas.enabled = false;
		exitCanvas.enabled = true;

	}
	public void PauseOptions(){

	}
}
