/*
 * Tracks whether the fire control is held: true after OnPointerDown, false after OnPointerUp.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class FireScript : MonoBehaviour {
	public bool checkFire;

	public void OnPointerDown(){
		checkFire = true;
	}
	public void OnPointerUp(){
		checkFire = false;
	}
}
