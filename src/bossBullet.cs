/*
 * Boss turret. Every 0.5 s UpdateTarget picks the nearest Spaceship within radius. Each frame
 * Update copies the boss's bulletFire flag into CheckTheFire and yaws partToRotate toward the
 * target, and every second fire shoots if allowed.
 */
using UnityEngine;

public class bossBullet : MonoBehaviour {
	[Header("Main Spaceship")]
	GameController gameController;
	HealthBar healthBar;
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
	public bool CheckTheFire;
	public bool storyBoss;
	public bool EndlessBoss;
	void Start () {
		InvokeRepeating ("UpdateTarget", 0f, 0.5f);
		InvokeRepeating ("fire", 0f, 1F);

	}
	void UpdateTarget(){
		GameObject[] spaceships = GameObject.FindGameObjectsWithTag ("Spaceship");
		// Starting at infinity lets the first spaceship always become the candidate; with none
		// found, target is null and the turret stops turning.
		float shortestDistance = Mathf.Infinity;
		GameObject nearestPlayer = null;
		foreach (GameObject spaceship in spaceships) {
			float distanceToPlayer = Vector3.Distance (transform.position, spaceship.transform.position);
			if (distanceToPlayer < shortestDistance) {
				shortestDistance = distanceToPlayer;
				nearestPlayer = spaceship;
			}
		}
		if (nearestPlayer != null && shortestDistance <= radius) {
			target = nearestPlayer.transform;
		} else {
			target = null;
		}
	}
	// Update is called once per frame
	void Update () {
		if (GameObject.FindWithTag("boss").GetComponent<BossManeuver>().bulletFire) {
			CheckTheFire = true;
		} else if (!GameObject.FindWithTag("boss").GetComponent<BossManeuver>().bulletFire) {
			CheckTheFire = false;
		} else {
			return;
		}

		if(target == null)
		{
			return;
		}
		Vector3 dir = target.position - transform.position;
		Quaternion lookRotation = Quaternion.LookRotation (dir);
		Vector3 rotation = lookRotation.eulerAngles;
		// Only the yaw is kept, so the turret turns in the horizontal plane.
		partToRotate.rotation = Quaternion.Euler (0, rotation.y, 0);


	}
	void fire(){
		// fire is invoked once a second, so fireRate rounds up to whole calls. With fireRate 1.5,
		// a shot at t = 2 sets nextFire to 3.5, the call at 3 fails and the next shot comes at 4.
		// Each shot creates two bullets at bulletSpawn.
		if (CheckTheFire && Time.time > nextFire) {
			Instantiate (bullet, bulletSpawn.position, bulletSpawn.rotation);
			bulletClone = Instantiate (bullet);
			nextFire = Time.time + fireRate;
			bulletClone.transform.position = bulletSpawn.transform.position;
			bulletClone.transform.rotation = bulletSpawn.transform.rotation;
		}
	}

}
