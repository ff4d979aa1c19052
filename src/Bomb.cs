/*
 * A timed bomb that detonates once, about three seconds after it appears. It spawns a short-lived
 * explosion effect and hits everything tagged as an asteroid, a wave enemy or the boss within
 * radius of its own position. Asteroids in range are destroyed; each one leaves a coin moving
 * right and adds to the GameController score. Enemies and the boss in range take damage through
 * their laserDamage methods. Start looks up the GameController by tag, and Detonate uses it. Start
 * also schedules destruction at 3.3 s, slightly later than the 3 s countdown in Update.
 */
using UnityEngine;

public class Bomb : MonoBehaviour {
	[Header("Coin")]
	public GameObject coin;
	private GameObject coinClone;

	[Header("Bomb")]
	public GameObject bomb;
	private GameObject bombClone;
	public GameObject explosion;
	public float radius=5;
	public float damage;
	float duration=3;
	GameController gameController;
	EnemyHealthbar enemyHealthbar;
	bossHealth bosshealth;
	bool detonated;

	int scoreAsteroid = 1;

	// Use this for initialization
	void Start () {
		GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		if (gameControllerObject != null){
			gameController= gameControllerObject.GetComponent <GameController>();
		}
		if (gameController == null){
			Debug.Log ("Cannot find 'GameController' script");
		}

		Destroy(gameObject,3.3f);

	}

	// Update is called once per frame
	void Update () {
		duration -= Time.deltaTime;
		// detonated makes the bomb go off only once, even though Update keeps running until the
		// object is destroyed at the end of the frame.
		if (duration <= 0 && !detonated) {
			Detonate ();
			detonated = true;
		}

	}
	void Detonate(){
		// Destroy only takes effect at the end of the frame, so transform.position stays valid for
		// the range checks below.
		Destroy (gameObject);
		bombClone = Instantiate (explosion);
		bombClone.transform.position = bomb.transform.position;
		Destroy (bombClone, 0.5f);
		string[] enemyTag = {"WaveEnemy","waveManeuver"};
		string[] asteroidTag = {"Asteroid"};
		string[] bossTag = {"boss"};

		foreach(string tag in asteroidTag){
			GameObject[] gos = GameObject.FindGameObjectsWithTag (tag);
			foreach (GameObject asteroid in gos) {
				// The range test is inclusive: with radius 5, an asteroid exactly 5 units away is
				// hit.
				if (radius >= Vector3.Distance (transform.position, asteroid.transform.position)) {
					Destroy (asteroid);
					coinClone = Instantiate (coin,asteroid.transform.position,transform.rotation);
					coinClone.GetComponent<Rigidbody> ().velocity = Vector3.right * 20.0f;
					Destroy (coinClone.gameObject,8);

					gameController.GetComponent<GameController> ().Addscore (scoreAsteroid);
				} 
			}
		}
		foreach(string tag in enemyTag){
			GameObject[] gos = GameObject.FindGameObjectsWithTag (tag);
			foreach (GameObject enemy in gos) {
				if (radius >= Vector3.Distance (transform.position, enemy.transform.position)) {
					enemyHealthbar = enemy.gameObject.GetComponent<EnemyHealthbar> ();
					enemyHealthbar.laserDamage (damage);
				} 
			}
		}
		foreach(string tag in bossTag){
			GameObject[] gos = GameObject.FindGameObjectsWithTag (tag);
			foreach (GameObject boss in gos) {
				if (radius >= Vector3.Distance (transform.position, boss.transform.position)) {
					bosshealth = boss.gameObject.GetComponent<bossHealth> ();
					bosshealth.laserDamage (damage);
				} 
			}
		}

	}
	void OnDrawGizmosSelected(){
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere(transform.position, radius);

	}
}
