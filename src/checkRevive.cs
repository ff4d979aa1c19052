/*
 * Shows the revive canvas once, on the first frame the GameController reports checkToRevive during
 * stage1. It hides the canvas whenever revived is set.
 */
using UnityEngine;

public class checkRevive : MonoBehaviour {
	bool once = false;
	public bool revived = false;

	public Canvas revive;

	// Use this for initialization
	void Start () {
		revive.enabled = false;
	}
	
	// Update is called once per frame
	public void Update () {
		// once latches after the first showing, so later changes to checkToRevive leave the canvas
		// to revived.
		if (GameObject.FindWithTag("GameController").GetComponent<GameController>().checkToRevive && once == false && GameObject.FindWithTag("GameController").GetComponent<GameController>().stage1 == true) {
			once = true;
			revive.enabled = true;
		}
		if (GameObject.FindWithTag("GameController").GetComponent<GameController>().checkToRevive && once == false && GameObject.FindWithTag("GameController").GetComponent<GameController>().stage1 == true) {
			once = true;
			revive.enabled = true;
		}
		// revived is checked last, so on a frame when both apply the canvas ends up hidden.
		if (revived == true)
			revive.enabled = false;
	}
}
