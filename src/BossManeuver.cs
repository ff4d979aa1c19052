/*
 * Runs the boss's attack cycle from a single countdown, secToStop. Update lowers it each frame and
 * compares it against fixed thresholds to set flags: move, back, bulletFire, the laser object's
 * active state and the GameController's warningBool. FixedUpdate turns those flags into velocity
 * each physics step, while the Evade coroutine supplies the sideways target targetManeuver.
 * bossHealth sets destroyed and bulletFire from outside, and bossBullet reads bulletFire to decide
 * whether to shoot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossManeuver : MonoBehaviour {
	[Header("Main Spaceship")]
	GameController gameController;
	HealthBar healthBar;

	[Header("Move Settings")]
	public float dodge;
	public float smoothing;
	public float tilt;
	float targetManeuver;
	Rigidbody rb;
	public float tackleDamage;
	public float speed=7.0f;
	[Header("")]
	public float secToStop=0f;
	[Header("Maneuver")]
	public Vector2 StartWait;
	public Vector2 maneuverTime;
	public Vector2 maneuverWait;
	[Header("Boundary")]
	public Boundary boundary;

	public GameObject laser;
	public GameObject boom1;
	public GameObject boom2;
	public GameObject boom3;
	public GameObject boom4;
	public bool bulletFire;
	public bool back;
	public bool destroyed;
	[Header("bools")]
	public bool move=true;
	// Update is called once per frame
	void Update () {
		// Every test below uses <=, so all thresholds already passed fire in the same frame and
		// the later one wins; at 30, for example, bulletFire ends false and the laser is on.
		// Between resets the cycle fires bullets from 53 to 37, runs the laser from 32 to 24.5,
		// charges forward at speed 35 from 22.5 to 18.5 and backs off at 7 from 18.5 to 15.
		secToStop -= Time.deltaTime;
		if (secToStop <= 56.5) {
			GameObject.FindWithTag ("GameController").GetComponent<GameController> ().warningBool = false;
			move = false;
		} 
		if (secToStop <= 53) {
			bulletFire = true;
		}
		if (secToStop <= 37) {bulletFire = false;
			GameObject.FindWithTag ("GameController").GetComponent<GameController> ().warningBool = true;

		}
		if (secToStop <= 32) {
			GameObject.FindWithTag ("GameController").GetComponent<GameController> ().warningBool = false;
			laser.SetActive (true);
		}
		if (secToStop <= 27) {
			GameObject.FindWithTag ("GameController").GetComponent<GameController> ().warningBool = true;
			back = true;
		}
		if (secToStop <= 24.5) {
			laser.SetActive (false);
			GameObject.FindWithTag ("GameController").GetComponent<GameController> ().warningBool = true;
		}
		if (secToStop <= 22.5) {
			GameObject.FindWithTag ("GameController").GetComponent<GameController> ().warningBool = false;
			speed = 35;
			back = false;
			move = true;
		}
		if (secToStop <= 18.5) {
			speed =7;
			back = true;
		}
		if (secToStop <= 15) {
			back = false;
			move = false;
			// Restarting at 53 loops the cycle every 38 seconds; a start value of 0 passes every
			// test on the first frame and lands here at once.
			secToStop = 53;
		}

	}
	void Start(){
		rb = GetComponent<Rigidbody> ();
		GameObject.FindWithTag ("GameController").GetComponent<GameController> ().warningBool = true;

		StartCoroutine (Evade ());
	}
	IEnumerator Evade(){
		yield return new WaitForSeconds (Random.Range (StartWait.x, StartWait.y));
		while (true) {
			// Aims the sideways velocity toward z = 0: a boss at z = 3 gets -dodge, and one at z =
			// -3 gets +dodge.
			targetManeuver = dodge * -Mathf.Sign (transform.position.z);
			yield return new WaitForSeconds (Random.Range (maneuverTime.x, maneuverTime.y));
			targetManeuver = 0;
			yield return new WaitForSeconds (Random.Range (maneuverWait.x, maneuverWait.y));
		}
	}
	private void OnTriggerEnter(Collider other) {
		if (other.tag == "Asteroid"||other.tag == "WaveEnemy"||other.tag=="Bullet_Enemy"||other.tag=="Enemy") {
			return;
		}
		if (other.tag == "Spaceship") {
			// Looks up the object named "Spaceship" rather than using other, and applies
			// tackleDamage once per entry.
			healthBar =GameObject.Find ("Spaceship").GetComponent<HealthBar> ();
			healthBar.laserEffect (tackleDamage);
		}

	}
	void FixedUpdate(){
		if(move)
		{
			// The z velocity moves toward targetManeuver by at most smoothing * deltaTime per
			// step, so dodges ramp in rather than snap.
			float newManeuver = Mathf.MoveTowards (rb.velocity.z,targetManeuver,Time.deltaTime*smoothing);
			rb.velocity = new Vector3 (speed, 0.0f, newManeuver);

			rb.position = new Vector3 ( 
				Mathf.Clamp(rb.position.x,boundary.xMin,boundary.xMax),
				0.0f,
				Mathf.Clamp(rb.position.z,boundary.zMin,boundary.zMax)

			);
			rb.rotation = Quaternion.Euler (0,90,rb.velocity.z*tilt);
		}

		if (!move) {
			float newManeuver = Mathf.MoveTowards (rb.velocity.z,targetManeuver,Time.deltaTime*smoothing);
			rb.velocity = new Vector3 (0, 0.0f, newManeuver);
			rb.position = new Vector3 ( 
				Mathf.Clamp(rb.position.x,boundary.xMin,boundary.xMax),
				0.0f,
				Mathf.Clamp(rb.position.z,boundary.zMin,boundary.zMax)

			);
			rb.rotation = Quaternion.Euler (0,90,rb.velocity.z*tilt);
		}
		// This runs after the move blocks, so when move and back are both true (18.5 to 15) the
		// boss moves at -speed.
		if (back) {
			float newManeuver = Mathf.MoveTowards (rb.velocity.z,targetManeuver,Time.deltaTime*smoothing);
			rb.velocity = new Vector3 (-speed, 0.0f, newManeuver);
			rb.position = new Vector3 ( 
				Mathf.Clamp(rb.position.x,boundary.xMin,boundary.xMax),
				0.0f,
				Mathf.Clamp(rb.position.z,boundary.zMin,boundary.zMax)

			);
			rb.rotation = Quaternion.Euler (0,90,rb.velocity.z*tilt);

		}
		if (destroyed) {
			bulletFire = false;
			laser.SetActive (false);
			float newManeuver = Mathf.MoveTowards (rb.velocity.z,targetManeuver,Time.deltaTime*smoothing);
			rb.velocity = new Vector3 (-5, 0.0f, newManeuver);
			rb.position = new Vector3 ( 
				Mathf.Clamp(rb.position.x,boundary.xMin,boundary.xMax),
				0.0f,
				Mathf.Clamp(rb.position.z,boundary.zMin,boundary.zMax)
			);
			rb.rotation = Quaternion.Euler (0,90,rb.velocity.z*tilt);
			secToStop = 0;
			bulletFire = false;
			laser.SetActive (false);
			boom1.SetActive(true);
			boom2.SetActive(true);
			boom3.SetActive(true);
			boom4.SetActive(true);

		}
	}
	void Fire(){

	}



}
