/*
 * Handles an asteroid's collisions in multiplayer, ignoring other hazards, coins and enemy
 * bullets. Any other contact asks the server to add score, spawn an explosion and remove the
 * asteroid. Ship contact also damages that ship's health bar. Start finds the game controller and
 * removes the asteroid after 10 seconds if nothing hits it.
 */
using UnityEngine;
using UnityEngine.Networking;

public class destroyAsteroidMulti : NetworkBehaviour
{
    [Header("Object's Explosion")]
    public GameObject explosion;
    GameObject explosionClone;

    [Header("Score")]
    public int scoreValue;

    [Header("Damage")]
    public int damageValue;

    gameControllerMulti gameController;
    healthbarMulti healthBar;
    int destroyedAsteroid = 0;

    bool check = true;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Asteroid" || other.tag == "Enemy" || other.tag == "Bullet_Enemy" || other.tag == "coin" ||
            other.tag == "WaveEnemy" || other.tag == "waveManeuver")
        {
            return;
        }
        if (other.gameObject.tag == "Spaceship")
        {
            CmdAsteroid();
            Debug.Log("1");
            healthBar = other.GetComponent<healthbarMulti>();
            healthBar.TakeDamage(damageValue);
            destroyedAsteroid += 1;
            // The counter is added to the total saved in PlayerPrefs and written back, so the
            // asteroid count persists between sessions.
            destroyedAsteroid += PlayerPrefs.GetInt("asteroidAchievement");
            PlayerPrefs.SetInt("asteroidAchievement", destroyedAsteroid);
        }
        else if (other.tag == "Bullet" && check)
        {
            CmdAsteroid();
            Destroy(other.gameObject);
            Debug.Log("2");
            destroyedAsteroid += 1;
            destroyedAsteroid += PlayerPrefs.GetInt("asteroidAchievement");
            PlayerPrefs.SetInt("asteroidAchievement", destroyedAsteroid);
        }
        else
        {
            // Any other tag still destroys the asteroid and scores, but it neither damages a ship
            // nor counts toward the saved total.
            CmdAsteroid();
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

        Destroy(gameObject, 10);
    }

    /// <summary>
    /// Runs on the server. NetworkServer.Spawn shows the explosion on the clients, and the
    /// explosion is removed half a second later.
    /// </summary>
    [Command]
    void CmdAsteroid()
    {
        GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().Addscore(scoreValue);
        explosionClone = Instantiate(explosion, transform.position, transform.rotation);
        NetworkServer.Spawn(explosionClone);
        Destroy(gameObject);
        Destroy(explosionClone.gameObject, .5f);
    }

}
