/*
 * Tracks an enemy's hit points, scales a UI image to show the fraction left, and handles the kill
 * when health reaches zero. Start raises both current and maximum health by the GameController's
 * enemyHealthIncrease. TakeDamage and laserDamage subtract damage and, on a kill, add
 * scoreValueIfDestroyed and spawn a coin. An ordinary enemy explodes and is destroyed at once,
 * while a boss sets tilt and destroyed on the boss-tagged BossManeuver and is destroyed after 8
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealthbar : MonoBehaviour {
    public float hitpoint = 40f;
    private float maxHitpoint = 40f;
    [Header("Coin")]
    public GameObject coin;
    GameObject coinClone;

	public Image CurrentHealthBar;

	// Use this for initialization
	void Start () {
        // Runs before the increase below is added, and with the default 40 and 40 the ratio is 1
        // either way.
        UpdateHealthbar();
        GameController gc = GameObject.FindWithTag("GameController").GetComponent<GameController>();
        //level difficulit modifier
        hitpoint = hitpoint + gc.enemyHealthIncrease;
        maxHitpoint = maxHitpoint + gc.enemyHealthIncrease;
    }

    public GameObject playerExplosion;
    GameObject clone;
    
	public int scoreValueIfDestroyed;

    public bool checkTheObject = false;
    public bool wave3And4 = false;
    public bool boss = false;

	
	void UpdateHealthbar()
    {
        // Example with an increase of 20: max is 60, and after 15 damage hitpoint is 45, so the
        // bar's x scale becomes 0.75.
        float ratio = hitpoint / maxHitpoint;
        CurrentHealthBar.rectTransform.localScale = new Vector3(ratio, 1, 1);
    }

    public void TakeDamage(int damage)
    {
        // Once health is at or below zero, later hits are ignored, so an enemy already killed this
        // frame cannot add score or drop a coin twice before Destroy takes effect.
        if (hitpoint <= 0f)
            return;

        hitpoint -= damage;

        // Ordinary kill: health is clamped to 0, the explosion is removed after 0.5 s, and the
        // enemy is destroyed with score and a coin.
        if(hitpoint <= 0f && wave3And4 == false && boss == false)
        {
            hitpoint = 0f;
            clone = Instantiate(playerExplosion, transform.position, transform.rotation);
            Destroy(gameObject);
            Destroy(clone, 0.5f);
            checkTheObject = false;

            GameObject.FindWithTag("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);
            
            spawnCoin();
        }

        // Same outcome as the block above, so wave3And4 does not change the result here.
        if (hitpoint <= 0f && wave3And4 == true && boss == false)
        {
            hitpoint = 0f;
            clone = Instantiate(playerExplosion, transform.position, transform.rotation);
            Destroy(gameObject);
            Destroy(clone, 0.5f);
            

            checkTheObject = false;

            GameObject.FindWithTag("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);
           
            spawnCoin();

        }

        // Boss kill: nothing explodes at once, the enemy stays for 8 s, and the BossManeuver gets
        // tilt 2 and destroyed. If boss and wave3And4 are both true, no kill block here matches.
        if (hitpoint <= 0f && boss == true && wave3And4 == false)
        {
            hitpoint = 0f;           
            Destroy(clone, 3);


            checkTheObject = false;

            GameObject.FindWithTag("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);

            GameObject.FindWithTag("boss").GetComponent<BossManeuver>().tilt = 2;
            GameObject.FindWithTag("boss").GetComponent<BossManeuver>().destroyed = true;
            spawnCoin();
            Destroy(gameObject, 8f);
        }

        else if (hitpoint == 0f && boss == true && wave3And4 == false)
        {
            hitpoint = 0f;
            Destroy(clone, 3);


            checkTheObject = false;

            GameObject.FindWithTag("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);

            GameObject.FindWithTag("boss").GetComponent<BossManeuver>().tilt = 2;
            GameObject.FindWithTag("boss").GetComponent<BossManeuver>().destroyed = true;
            spawnCoin();
            Destroy(gameObject, 8f);
        }

        // Runs after every hit that passes the first check, so a kill here leaves the bar at scale
        // 0.
        UpdateHealthbar();
    }

    /// <summary>
    /// Same flow as TakeDamage but takes float damage.
    /// </summary>
    public void laserDamage(float damage)
    {
        if (hitpoint <= 0f)
            return;

        hitpoint -= damage;


        // Non-boss kills return at once and skip the bar update, since the object is being
        // destroyed.
        if (hitpoint <= 0f && wave3And4 == false && boss == false)
        {
            hitpoint = 0f;
            clone = Instantiate(playerExplosion, transform.position, transform.rotation);
            Destroy(gameObject);
            Destroy(clone, 0.5f);
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);
            
           
            spawnCoin();
            return;
        }

        else if (hitpoint <= 0f && wave3And4 == true)
        {
            // This branch does not check boss, so an object with both wave3And4 and boss set dies
            // here like an ordinary enemy.
            hitpoint = 0f;
            clone = Instantiate(playerExplosion, transform.position, transform.rotation);
            Destroy(gameObject);
            Destroy(clone, 0.5f);
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);
           
            spawnCoin();
            return;
        }

        // Boss kills match both this block and the one below, so the boss flags are set twice but
        // score and coin are given only here.
        if (hitpoint <= 0f && boss == true)
        {
            hitpoint = 0f;
            Destroy(clone, 3);


            checkTheObject = false;

            GameObject.FindWithTag("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);
           
            GameObject.FindWithTag("boss").GetComponent<BossManeuver>().tilt = 2;
            GameObject.FindWithTag("boss").GetComponent<BossManeuver>().destroyed = true;
            spawnCoin();
            Destroy(gameObject, 8f);
        }
        if (hitpoint <= 0f && boss == true)
        {
            hitpoint = 0f;
            
            GameObject.FindWithTag("boss").GetComponent<BossManeuver>().tilt = 2;
            GameObject.FindWithTag("boss").GetComponent<BossManeuver>().destroyed = true;
            Destroy(gameObject, 8f);
        }

        UpdateHealthbar();
    }

    void spawnCoin()
    {
        coinClone = Instantiate(coin,
               transform.position,
               transform.rotation);

        // The coin moves along world +x at 20 units per second and is removed after 8 s, so the
        // coin prefab needs a Rigidbody.
        coinClone.GetComponent<Rigidbody>().velocity = Vector3.right * 20;
        Destroy(coinClone.gameObject, 8f);
    }

    

}
