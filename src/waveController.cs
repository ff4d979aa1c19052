using UnityEngine;

/// <summary>
/// Has no behaviour; it only carries the itsdestroyed flag for other scripts.
/// </summary>
public class waveController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		
      
	}
	public bool itsdestroyed;

}
