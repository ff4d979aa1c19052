/*
 * Player bullet that flies forward at speed, lives 1.5 seconds, and damages the first wave enemy
 * or boss it touches. Its damage is the prefab's damageValue plus a controller bonus chosen by the
 * mainBullet and companionBullet flags.
 */
using UnityEngine;
using UnityEngine.Networking;

public class bulletMulti : NetworkBehaviour {

	public float speed;
	public int damageValue;
	
	private gameControllerMulti gameController;
	private enemyHealthbarMulti enemyHealthbar;
	private bossHealthMulti bosshealth;
	
	//For Effect
	public GameObject impact;
	private GameObject impactClone;
	public bool mainBullet;
	public bool companionBullet;
	
	// Use this for initialization
	
	void Start () {
		GetComponent<Rigidbody>().velocity = transform.forward * speed;
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <gameControllerMulti>();
		}
		if (gameController == null) 
		{
			Debug.Log ("Cannot find 'GameController' script");
		}
		Destroy(gameObject,1.5f);
		
		// The flags are exclusive: with both or neither set, no bonus is added. For example, base
		// 10 with a bulletDamage of 5 gives 15 for a main bullet.
		if (mainBullet == true && companionBullet == false)
			damageValue += gameController.bulletDamage;
		if (companionBullet == true && mainBullet == false)
			damageValue += gameController.companionBulletDamage;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag =="WaveEnemy" || other.gameObject.tag == "waveManeuver")
		{
			// Destroy takes effect at the end of the frame, so the damage and impact code below
			// still run at this bullet's position.
			Destroy(gameObject);
			// Targets with these tags must carry enemyHealthbarMulti, or the call below throws.
			enemyHealthbar = other.gameObject.GetComponent < enemyHealthbarMulti >();
			enemyHealthbar.TakeDamage(damageValue);
			impactClone = Instantiate(impact, transform.position, transform.rotation);
			Destroy (impactClone, .5f);
		}
		if (other.gameObject.tag == "boss")
		{
			Destroy(gameObject);
			// Boss hits use the integer TakeDamage path, while bombs call laserDamage.
			bosshealth = other.gameObject.GetComponent < bossHealthMulti >();
			bosshealth.TakeDamage(damageValue);
			impactClone = Instantiate(impact, transform.position, transform.rotation);
			Destroy (impactClone, .5f);
		}
	}
}
