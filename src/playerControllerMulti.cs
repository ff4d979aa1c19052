/*
 * Moves the local player's ship from CnControls axes inside a clamped rectangle, tilts it by its
 * velocity, and adds collected coins to the game controller. Start removes the component from
 * every non-local copy, so only the owner's instance reads input and moves. In slow motion the
 * ship is moved by position rather than by velocity.
 */
using UnityEngine;
using System;
using CnControls;
using UnityEngine.Networking;


/// <summary>
/// Serializable, so the four limits can be edited in the inspector as part of
/// playerControllerMulti.
/// </summary>
[Serializable]
public class Boundary {
	public float xMin, xMax, zMin, zMax;
}
public class playerControllerMulti : NetworkBehaviour {
	[Space]
	[Header("Spaceship's Speed")]
	public float speed;
	
	// Create the boundaries in the scene for the player
	public Boundary boundary;
	
	[Header("Spaceship's Tilt")]
	public float tiltZ;
	public float tiltX;
	
	[Header("Coin value")]
	public int coinValue;
	
	
	//Define instances for scripts that are being called from External Scripts
	gameControllerMulti gameController;
	
	
	// Use this for initialization
	void Start () {
		if (!isLocalPlayer) {
			Destroy(this);
			return;
		}
		

		GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent <gameControllerMulti>();
		}
		if (gameController == null) {
			Debug.Log("Cannot find 'GameController' script");
		}
		
	}
	void FixedUpdate () {

		float moveHorizontal = CnInputManager.GetAxisRaw ("Horizontal");
		float moveVertical = CnInputManager.GetAxisRaw ("Vertical");

		// Both axes are negated, so positive stick input moves the ship toward negative x and z.
		Vector3 movement = new Vector3(-moveHorizontal, 0.0f, -moveVertical);
		
		
		GetComponent<Rigidbody>().velocity = movement * speed;
		// Clamping pins y to 0 and keeps x and z inside the boundary after the velocity is set.
		GetComponent<Rigidbody>().position = new Vector3(Mathf.Clamp (GetComponent<Rigidbody>().position.x, boundary.xMin, boundary.xMax), 
		                                                 0.0f, 
		                                                 Mathf.Clamp (GetComponent<Rigidbody>().position.z, boundary.zMin, boundary.zMax));
		
		GetComponent<Rigidbody>().rotation = Quaternion.Euler(GetComponent<Rigidbody>().velocity.x * -tiltX, -90, GetComponent<Rigidbody>().velocity.z * -tiltZ);
		/*--------------SLOW MODE readaption------------*/
		
		if (Time.timeScale <= 0.3) {
			
			// Dividing by timeScale enlarges the step as time slows: with fixedDeltaTime 0.02,
			// timeScale 0.25 and full input, the ship moves 0.02 × 17 / 0.25 = 1.36 units per
			// physics step.
			transform.position = transform.position + new Vector3(-moveHorizontal, 0f, -moveVertical) * Time.fixedDeltaTime * 17 / Time.timeScale;

			GetComponent<Rigidbody>().position = new Vector3(Mathf.Clamp (GetComponent<Rigidbody>().position.x, boundary.xMin, boundary.xMax), 
			                                                 0.0f,
			                                                 Mathf.Clamp (GetComponent<Rigidbody>().position.z, boundary.zMin, boundary.zMax));
			
		}
		
		else{
			
			movement = new Vector3(-moveHorizontal, 0.0f, -moveVertical);
			
			
			GetComponent<Rigidbody>().velocity = movement * speed;
			
		}
	}

	
	void OnTriggerEnter (Collider collision){
		
		//NEW ENVIRONMENT
		//ONLY USE THIS TO INCREMENT COIN COLLECTION
		//SEE THE OTHER SCRIPTS TO FIND ANOTHER FUNCTIONS ATTACHED IN TRIGGERENTER DECLARATIONS
		if (collision.gameObject.tag == "coin")
		{
			AudioSource coinSound = GetComponent <AudioSource>();
			// Relies on gameController having been found in Start. The coin object is destroyed
			// before the sound plays on this ship's own AudioSource.
			gameController.AddCoin(coinValue);
			Destroy (collision.gameObject);
			coinSound.Play();
		}


	}

	[Command]
	public void CmdSpawnShell () {

	}
}
