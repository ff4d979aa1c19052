/*
 * Holds only one public flag, checkTheBoss, with no behavior of its own.
 */
using UnityEngine;

public class checkBoss : MonoBehaviour {
	public bool checkTheBoss;
}
