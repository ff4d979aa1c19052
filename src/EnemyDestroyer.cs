/*
 * Reacts when this object's trigger touches something. Contact with a Spaceship-tagged collider
 * destroys the object with an explosion, adds score through the GameController found in Start,
 * damages the ship's HealthBar and drops a coin. Start can also schedule a timed self-destruct.
 */
using UnityEngine;

public class EnemyDestroyer : MonoBehaviour
{

    [Header("Explosion Settings")]
    public GameObject explosion;
    GameObject explosionClone;

    [Header("Score Settings")]
    public int scoreValueIfCollide;


    [Header("Object Settings")]
    public int collisionDamage;
    public float objectDuration;
    public bool DestroyObjwithSec;

    [Header("Coin")]
    public GameObject coin;
    GameObject coinClone;

    GameController gameController;

    EnemyHealthbar enemyHealthbar;
    HealthBar healthBar;


    /// <summary>
    /// Colliders tagged Asteroid, Enemy, Bullet_Enemy, WaveEnemy or waveManeuver return early, and
    /// any other tag except Spaceship falls through and does nothing.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Asteroid")
        {
            return;
        }

        if (other.tag == "Enemy")
        {
            return;
        }

        if (other.tag == "Bullet_Enemy")
        {
            return;
        }

        if (other.tag == "WaveEnemy")
        {
            return;
        }

        if (other.tag == "waveManeuver")
        {
            return;
        }

        if (other.gameObject.tag == "Spaceship")
        {
            // Destroy takes effect at the end of the frame, so the rest of this block still runs
            // on the live object.
            Destroy(gameObject);
            explosionClone = Instantiate(explosion, transform.position, Quaternion.identity);
            Destroy(explosionClone.gameObject, 0.5f);

           
            gameController.Addscore(scoreValueIfCollide);

            // The HealthBar is looked up by object name, not taken from the colliding object.
            healthBar = GameObject.Find("Spaceship").GetComponent<HealthBar>();

            healthBar.TakeDamage(collisionDamage);

            spawnCoin();
        }
    }

    void Start()
    {
        //gets gameController script
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if(gameControllerObject != null)     
        {
            gameController = gameControllerObject.GetComponent<GameController>();
        }

        if(gameController == null)
        {
            Debug.Log("Cannot find 'GameController' script");
        }

        // With the flag set, the object removes itself objectDuration seconds after Start even if
        // nothing hits it.
        if (DestroyObjwithSec)
        {
            Destroy(gameObject, objectDuration);
        }

    }

    void spawnCoin()
    {
        coinClone = Instantiate(coin,
               transform.position,
               transform.rotation);

        coinClone.GetComponent<Rigidbody>().velocity = Vector3.right * 20;
        Destroy(coinClone.gameObject, 8f);
    }
}
