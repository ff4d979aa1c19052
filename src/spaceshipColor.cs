/*
 * Tints every non-local player's ship mesh dark grey at start; hideSpaceship can make the mesh
 * fully transparent.
 */
using UnityEngine;
using UnityEngine.Networking;

public class spaceshipColor : NetworkBehaviour {
    MeshRenderer color;

    public MeshRenderer rends;
    int randomNumberOfWave; 
	// Use this for initialization
	void Start () {
        if (!isLocalPlayer)
        {
            rends.material.color = new Color32(66, 66, 66, 255);
        }
	}
	
	public void hideSpaceship (){
		rends.material.color = Color.clear;
	}
}
