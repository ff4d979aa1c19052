/*
 * Declares an empty MonoBehaviour with no fields or behaviour.
 */
using UnityEngine;
using UnityEngine.Networking;


public class spaceshipColorHook : MonoBehaviour {
}
