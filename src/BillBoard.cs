/*
 * Each frame, copies the main camera's rotation so the object always faces the view.
 */
using UnityEngine;

public class BillBoard : MonoBehaviour {
	void Start () 
	{
		
	}
	void Update () {
		transform.rotation = Camera.main.transform.rotation;
	}
}
