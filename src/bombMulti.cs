/*
 * Timed bomb. After a three-second fuse it spawns a half-second explosion effect and hits, once,
 * every object tagged as an asteroid, wave enemy or boss within radius. Asteroids in range are
 * destroyed and each adds scoreAsteroid (1) through the game controller. Enemies and bosses take
 * damage through their laserDamage methods. The object is scheduled for removal at 3.3 seconds and
 * again at detonation.
 */
using UnityEngine;

public class bombMulti : MonoBehaviour {
	[Header("Bomb")]
	public GameObject bomb;
	private GameObject bombClone;
	public GameObject explosion;
	public float radius = 5f;
	private float duration = 3f;
	private int scoreAsteroid = 1;
	public float damage;
	
	private gameControllerMulti gameController;
	private enemyHealthbarMulti enemyHealthbar;
	private bossHealthMulti bosshealth;
	
	private bool detonated;
	
	// Use this for initialization
	void Start () {
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <gameControllerMulti>();
		}
		if (gameController == null) 
		{
			Debug.Log ("Cannot find 'GameController' script");
		}
		// Removal is scheduled 0.3 s after the fuse ends, so at normal frame rates Update reaches
		// Detonate first.
		Destroy(gameObject,3.3f);
	}
	
	// Update is called once per frame
	void Update () {
		duration -= Time.deltaTime;
		// detonated makes Detonate run once, since Destroy only takes effect at the end of the frame.
		if (duration <= 0 && detonated == false)
		{
			Detonate();
			detonated = true;
		}
	}
	
	void Detonate()
	{
		// Destroy takes effect at the end of the frame, so the searches below still run and still
		// measure from this object's position.
		Destroy(gameObject);
		bombClone = Instantiate(explosion);
		// The effect is placed at the bomb field's position, while the distance checks use this
		// object's transform.
		bombClone.transform.position = bomb.transform.position;
		Destroy(bombClone, .5f);
		
		
		string[] enemyTags = new string[] {"WaveEnemy","waveManeuver"};
		string[] AsteroidTags = new string[] {"Asteroid"};
		string[] bossTags = new string[] {"boss" };
		
		foreach (string tag in AsteroidTags) 
		{
			GameObject[] gos = GameObject.FindGameObjectsWithTag (tag);
			foreach (GameObject go in gos) {
				// The check is inclusive: with radius 5, an object exactly 5 units away is hit and
				// one 5.1 away is not.
				if (radius>=Vector3.Distance(transform.position,go.transform.position))
				{
					Destroy (go);
					// This uses the controller found in Start; if Start only logged the missing
					// controller, this call has nothing to work on.
					gameController.GetComponent<gameControllerMulti>().Addscore (scoreAsteroid);
				}
				Debug.Log("1");
			}
		}
		
		foreach (string tag in enemyTags) 
		{
			GameObject[] enemies = GameObject.FindGameObjectsWithTag (tag);
			foreach ( GameObject enemy in enemies){
				if (radius>=Vector3.Distance(transform.position,enemy.transform.position))
				{
					// Every object with these tags must carry enemyHealthbarMulti for the damage
					// call to succeed.
					enemyHealthbar = enemy.gameObject.GetComponent < enemyHealthbarMulti >();
					enemyHealthbar.laserDamage(damage);
				}
				
			}
		}
		foreach (string tag in bossTags) 
		{
			GameObject[] bosses = GameObject.FindGameObjectsWithTag (tag);
			foreach ( GameObject boss in bosses){
				if (radius>=Vector3.Distance(transform.position,boss.transform.position))
				{
					bosshealth = boss.gameObject.GetComponent < bossHealthMulti >();
					bosshealth.laserDamage(damage);
				}
			}
		}
	}
	/// <summary>
	/// Editor-only helper that draws the blast radius in red while the bomb is selected.
	/// </summary>
	void OnDrawGizmosSelected ()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere (transform.position, radius);
	}
}
