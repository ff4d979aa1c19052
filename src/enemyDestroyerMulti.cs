/*
 * Makes an enemy explode and damage a player ship on contact in multiplayer, while ignoring other
 * hazards and enemy shots. Start finds the game controller and, when DestroyObjwithSec is set,
 * removes the enemy after objectDuration seconds. The server-side command spawns the explosion for
 * the clients and destroys the enemy.
 */
using UnityEngine;
using UnityEngine.Networking;

public class enemyDestroyerMulti : NetworkBehaviour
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

    gameControllerMulti gameController;
    EnemyHealthbar enemyHealthbar;

    healthbarMulti healthBar;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Asteroid" || other.tag == "Enemy" || other.tag == "Bullet_Enemy" || other.tag == "WaveEnemy" || other.tag == "waveManeuver")
        {
            return;
        }
        // Contact with any tag other than a ship has no effect in this method.
        if (other.gameObject.tag == "Spaceship")
        {
            CmdExplosion();
            healthBar = other.GetComponent<healthbarMulti>();
            // collisionDamage is passed to the ship's own health bar, so the amount lost depends
            // on that bar's handling.
            healthBar.TakeDamage(collisionDamage);
        }
    }

    void Start()
    {
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");

        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<gameControllerMulti>();
        }

        if (gameController == null)
        {
            Debug.Log("Cannot find 'GameController' script");
        }

        if (DestroyObjwithSec == true)
        {
            Destroy(gameObject, objectDuration);
        }
    }

    /// <summary>
    /// Runs on the server. The explosion is spawned for the clients and removed after half a
    /// second, while the enemy is destroyed at once.
    /// </summary>
    [Command]
    void CmdExplosion()
    {
        GameObject clone =
                            Instantiate(explosion, transform.position, transform.rotation);
        NetworkServer.Spawn(clone);
        Destroy(gameObject);
        Destroy(clone, .5f);
    }

}
