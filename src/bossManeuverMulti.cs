/*
 * Drives the boss through a timeline counted down in secToStop and moves its Rigidbody to match.
 * Update lowers secToStop by frame time and, at fixed thresholds, toggles the controller's
 * warningBool, the move and back flags, bulletFire (read by bossBulletSpawnerMulti), the laser
 * object and speed. At 15 it resets the clock to 53, so the phases loop. FixedUpdate turns those
 * flags into velocity, while the Evade coroutine sets a sideways dodge target. bossHealthMulti
 * sets destroyed, which stops firing, drifts the boss backward and shows the boom objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Networking;

public class bossManeuverMulti : NetworkBehaviour {

	[Header("Move Settings")]
	public float dodge;
	public float speed = 7f;
	public float smoothing;
	public float tilt;
	public float tackleDamage;
	
	[Header("")]
	public float secToStop;
	[Header("bools")]
	public bool move = true;

	[Header("Maneuver")]
	public Vector2 StartWait;
	public Vector2 maneuverTime;
	public Vector2 maneuverWait;

	[Header("Boundary")]
	public Boundary boundary;

	[Header("Main Spaceship")]
	private gameControllerMulti gameController;
	private healthbarMulti healthBar;

	private float targetManeuver;

	private Rigidbody rb;
	public GameObject laser;
	public GameObject boom1;
	public GameObject boom2;
	public GameObject boom3;
	public GameObject boom4;
	
	public bool bulletFire;
	public bool back = false;
	public bool destroyed = false;

	void Update()
	{
		secToStop -= Time.deltaTime;
		// The checks are not exclusive: below a value, every earlier threshold also holds, so
		// later blocks override earlier ones in the same frame. At 30, for instance, the 56.5, 53,
		// 37 and 32 blocks all run, leaving move false, bulletFire false, warningBool false and
		// the laser on.
		if (secToStop <= 56.5)
		{
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().warningBool = false;
			move = false;
		}
		if (secToStop <= 53)
		{
			bulletFire = true;
		}
		if (secToStop <= 37)
		{
			bulletFire = false;
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().warningBool = true;
		}
		if (secToStop <= 32)
		{
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().warningBool = false;
			laser.SetActive (true);
		}
		if (secToStop <= 27)
		{
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().warningBool = true;
			back = true;
		}
		if (secToStop <= 24.5)
		{
			laser.SetActive (false);
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().warningBool = true;
		}
		if (secToStop <= 22.5)
		{
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().warningBool = false;
			speed = 35;
			back = false;
			move = true;
		}
		if (secToStop <= 18.5)
		{
			speed = 7;
			back = true;
		}
		if (secToStop <= 15)
		{
			back = false;
			move = false;
			// After the first pass the cycle runs from 53 down to 15, and the phase above 56.5,
			// when move is still true at the initial speed, does not recur.
			secToStop = 53;
		}
	}
	// Use this for initialization
	void Start () 
	{
		rb = GetComponent<Rigidbody>();
		GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().warningBool = true;
		StartCoroutine(Evade());
	}
	
	IEnumerator Evade()
	{
		// Sets the maneuver
		yield return new WaitForSeconds (Random.Range(StartWait.x,StartWait.y));
		while (true) {
			// The dodge points away from the current z side. At z = 4 with dodge 3 the target is
			// -3. At exactly z = 0, Mathf.Sign gives 1, so the target is -dodge.
			targetManeuver = dodge * -Mathf.Sign (transform.position.z);
			yield return new WaitForSeconds (Random.Range(maneuverTime.x,maneuverTime.y));
			targetManeuver = 0;
			yield return new WaitForSeconds (Random.Range(maneuverWait.x,maneuverWait.y));
		}
	}
	void OnTriggerEnter(Collider other)
	{
		// Other hazards and enemy shots touching the boss are ignored.
		if (other.tag == "Asteroid" || other.tag == "WaveEnemy" || other.tag == "Bullet_Enemy"|| other.tag == "Enemy")
		{
			return;
		}
		if (other.tag =="Spaceship")
		{
			// Spaceship-tagged colliders must carry healthbarMulti, since tackleDamage goes
			// through its laserEffect.
			healthBar = other.GetComponent<healthbarMulti>();//main Spaceship
			healthBar.laserEffect(tackleDamage);
		}
	}
	void FixedUpdate()
	{
		if (move == true) 
		{
			// MoveTowards limits the change in sideways speed to smoothing per second. For
			// example, smoothing 7 with 0.02 s steps changes it by at most 0.14 per step.
			float newManeuver = Mathf.MoveTowards (rb.velocity.z, targetManeuver, Time.deltaTime * smoothing);
			rb.velocity = new Vector3 (speed, 0.0f, newManeuver);
			rb.position = new Vector3 (
				Mathf.Clamp (rb.position.x, boundary.xMin, boundary.xMax), 
				0.0f, 
				Mathf.Clamp (rb.position.z, boundary.zMin, boundary.zMax)
				);
			// Roll is proportional to sideways speed, and bossHealthMulti sets tilt to 2 on death.
			rb.rotation = Quaternion.Euler (0.0f, 90.0f, rb.velocity.z * tilt);
		}
		// move and back are checked separately, so when move is false and back is true, the back
		// block below replaces the zero forward speed with -speed.
		if (move == false) 
		{
			float newManeuver = Mathf.MoveTowards (rb.velocity.z, targetManeuver, Time.deltaTime * smoothing);
			rb.velocity = new Vector3 (0, 0.0f, newManeuver);
			rb.position = new Vector3 (
				Mathf.Clamp (rb.position.x, boundary.xMin, boundary.xMax), 
				0.0f, 
				Mathf.Clamp (rb.position.z, boundary.zMin, boundary.zMax)
				);
			rb.rotation = Quaternion.Euler (0.0f, 90.0f, rb.velocity.z * tilt);
		}
		if (back == true)
		{
			float newManeuver = Mathf.MoveTowards (rb.velocity.z, targetManeuver, Time.deltaTime * smoothing);
			rb.velocity = new Vector3 (-speed, 0.0f, newManeuver);
			rb.position = new Vector3 (
				Mathf.Clamp (rb.position.x, boundary.xMin, boundary.xMax), 
				0.0f, 
				Mathf.Clamp (rb.position.z, boundary.zMin, boundary.zMax)
				);
			rb.rotation = Quaternion.Euler (0.0f, 90.0f, rb.velocity.z * tilt);
		}
		if (destroyed == true)
		{
			bulletFire = false;
			laser.SetActive (false);
			float newManeuver = Mathf.MoveTowards (rb.velocity.z, targetManeuver, Time.deltaTime * smoothing);
			// This block runs last, so its slow -5 drift replaces whatever velocity the blocks
			// above set.
			rb.velocity = new Vector3 (-5, 0.0f, newManeuver);
			rb.position = new Vector3 (
				Mathf.Clamp (rb.position.x, boundary.xMin, boundary.xMax), 
				0.0f, 
				Mathf.Clamp (rb.position.z, boundary.zMin, boundary.zMax)
				);
			rb.rotation = Quaternion.Euler (0.0f, 90.0f, rb.velocity.z * tilt);
			// Zeroing the clock makes every Update threshold pass, so the next Update ends in the
			// 15 block with move and back false and the clock at 53. This block then zeroes it
			// again.
			secToStop = 0;
			bulletFire = false;
			laser.SetActive (false);
			boom1.SetActive (true);
			boom2.SetActive (true);
			boom3.SetActive (true);
			boom4.SetActive (true);
		}
	}
	void Fire()
	{
		
	}
}
