/*
 * Turns a part toward the nearest Spaceship-tagged object within radius and fires bullets while
 * the boss's bulletFire flag is set. UpdateTarget refreshes the target twice a second. Update
 * copies bulletFire into CheckTheFire each frame and turns the part. fire runs once a second from
 * a repeating invoke and is further gated by nextFire and fireRate.
 */
using UnityEngine;

public class bossBulletSpawnerMulti : MonoBehaviour {
	private Transform target;
	public float radius;
	public Transform partToRotate;
	[Header("Fire Settings:Bullet")]
	public float bulletDamage;
	public GameObject bullet;
	private GameObject bulletClone;
	public Transform bulletSpawn;
	
	[Header("Fire")]
	public float fireRate;
	public float nextFire;
	
	[Header("Main Spaceship")]
	private GameController gameController;
	private HealthBar healthBar;
	
	public bool CheckTheFire = false;

	public bool storyBoss;
	public bool EndlessBoss;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("UpdateTarget", 0f, 0.5f);
		InvokeRepeating("fire",0,1.0f);
	}
	void UpdateTarget()
	{
		GameObject[] targets = GameObject.FindGameObjectsWithTag ("Spaceship");
		// Starting at infinity lets the first candidate always win. With no Spaceship objects, the
		// target ends up null.
		float closestDistance = Mathf.Infinity;
		GameObject SelectedTarget = null;
		foreach (GameObject candidate in targets) 
		{
			float DistanceToTarget = Vector3.Distance (transform.position, candidate.transform.position);
			if (DistanceToTarget < closestDistance)
			{
				closestDistance = DistanceToTarget;
				SelectedTarget = candidate;
			}
		}
		// Only the nearest object is tested against radius; if it is out of range, no target is
		// kept, even when others exist.
		if ( SelectedTarget != null && closestDistance <= radius)
		target = SelectedTarget.transform;
		else
			target = null;
	}

	// Update is called once per frame
	void Update () {
		// Each frame this looks up the boss-tagged object by tag and needs bossManeuverMulti on
		// it.
		if (GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().bulletFire)
			CheckTheFire = true;
		
		else if (!GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().bulletFire)
			CheckTheFire = false;
		else
			return;

		// With no target the part keeps its last facing, but CheckTheFire has already been updated
		// above.
		if(target == null)return;
		Vector3 dir = target.position - transform.position;
		Quaternion LookAtTarget = Quaternion.LookRotation (dir);
		Vector3 Rotation = LookAtTarget.eulerAngles;
		// Only the yaw is kept, so the part turns flat in the XZ plane even when the target sits
		// higher or lower.
		partToRotate.rotation = Quaternion.Euler(0, Rotation.y, 0);
	}
	void fire()
	{
		if (CheckTheFire)
		{
			// nextFire adds a fireRate gate on top of the one-second invoke. A fireRate of 1.5 s,
			// for example, lets only some calls fire.
			if (Time.time > nextFire)
			{
				Instantiate(bullet,bulletSpawn.position,bulletSpawn.rotation);
				bulletClone = Instantiate(bullet);
				nextFire = Time.time + fireRate;
				bulletClone.transform.position = bulletSpawn.transform.position;
				bulletClone.transform.rotation = bulletSpawn.transform.rotation;
			}
		}
	}
}
