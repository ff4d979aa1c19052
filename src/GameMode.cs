/*
 * Declares GameMode as a MonoBehaviour whose body is empty, adding no behaviour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMode : MonoBehaviour {
    
}
