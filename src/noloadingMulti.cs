/*
 * Hides the lobby object, then loads the scene with the given name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class noloadingMulti : MonoBehaviour {
	public GameObject lobby;
	
	public void newgame (string newGameLevel) {
		lobby.SetActive(false);
		SceneManager.LoadScene(newGameLevel);
	}
}
