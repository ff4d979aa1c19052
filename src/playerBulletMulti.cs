/*
 * Gives a networked bullet its damage and hit effects. Start adds the game controller's bonus
 * damage and schedules the bullet's destruction. OnTriggerEnter stops the bullet, swaps its
 * visuals for an impact particle and damages the enemy or boss it touched.
 */
using UnityEngine;
using UnityEngine.Networking;

public class playerBulletMulti : NetworkBehaviour {

	public int damageValue;

	gameControllerMulti gameController;
	enemyHealthbarMulti enemyHealthbar;
    bossHealthMulti bosshealth;
    public GameObject impact;
	GameObject impactClone;
	ParticleSystem impactParticle;
    GameObject[] children;
	public bool mainBullet;
	public bool companionBullet;
	
	// Use this for initialization
	void Start () {
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent <gameControllerMulti>();
		}
		if (gameController == null) {
			Debug.Log("Cannot find 'GameController' script");
		}
		// The bullet removes itself 1.5 seconds after spawning, even if it hits nothing.
		Destroy(gameObject, 1.5f);
		// A bonus is added only when exactly one of the two flags is set: a main bullet with
		// damageValue 5 and bulletDamage 3 deals 8, while both flags or neither leave damageValue
		// unchanged.
		if (mainBullet && !companionBullet){
			damageValue = damageValue + gameController.bulletDamage;
		}
		if (!mainBullet && companionBullet){
			damageValue = damageValue + gameController.companionBulletDamage;
		}

        children = new GameObject[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
            children[i] = transform.GetChild(i).gameObject;

        // Needs at least three children; child 2 stays hidden until a hit switches it on and child
        // 0 off.
        children[2].SetActive(false);
    }
	
	
	/// <summary>
	/// The visual reaction and the damage are handled in two separate passes over the same three
	/// tags. The target must carry the enemyHealthbarMulti or bossHealthMulti component that
	/// matches its tag.
	/// </summary>
	void OnTriggerEnter (Collider other) {
        if (other.gameObject.tag == "WaveEnemy")
		{
			children[0].SetActive(false);
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			children[2].SetActive(true);
			impactParticle = GetComponentInChildren<ParticleSystem>();
			impactParticle.Play(true);
			Destroy (this.gameObject, 1f);
		}
		if (other.gameObject.tag == "waveManeuver")
		{
			children[0].SetActive(false);
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			children[2].SetActive(true);
			impactParticle = GetComponentInChildren<ParticleSystem>();
			impactParticle.Play(true);
			Destroy (this.gameObject, 1f);
		}
		if (other.gameObject.tag == "boss")
		{
			children[0].SetActive(false);
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			children[2].SetActive(true);
			impactParticle = GetComponentInChildren<ParticleSystem>();
			impactParticle.Play(true);
			Destroy (this.gameObject, 1f);
		}


		if (other.gameObject.tag == "WaveEnemy")
		{
			
			enemyHealthbar = other.gameObject.GetComponent<enemyHealthbarMulti>();
			enemyHealthbar.TakeDamage(damageValue);
		}
		if (other.gameObject.tag == "waveManeuver")
		{
			enemyHealthbar = other.gameObject.GetComponent<enemyHealthbarMulti>();
			enemyHealthbar.TakeDamage(damageValue);
		}
		if (other.gameObject.tag == "boss")
		{
			bosshealth = other.gameObject.GetComponent<bossHealthMulti>();
			bosshealth.TakeDamage(damageValue);
		}
	}
}
