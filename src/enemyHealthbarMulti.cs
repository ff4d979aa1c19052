/*
 * Tracks an enemy's hit points, scales its health-bar image to the remaining fraction, and handles
 * its death in multiplayer. Start raises both current and maximum hit points by the game
 * controller's enemyHealthIncrease, so a stronger enemy still starts with a full bar. TakeDamage
 * and laserDamage subtract damage and, at zero hit points, award scoreValueIfDestroyed. Ordinary
 * and wave 3/4 enemies then explode through the server command. A boss instead sets tilt and
 * destroyed on the bossManeuverMulti of the object tagged "boss", and this object is removed after
 * 8 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class enemyHealthbarMulti : NetworkBehaviour
{
    /// <summary>
    /// The hook runs on clients when the server changes the value, and it must store the new value
    /// itself.
    /// </summary>
    [SyncVar(hook = "onEnemyChangeHealth")]
    float hitpoint = 40; //40

    public Image CurrentHealthBar;

    public GameObject playerExplosion;
    GameObject clone;

    float maxHitpoint = 40; //40

    public int scoreValueIfDestroyed;

    public bool checkTheObject;
    public bool wave3And4;
    public bool boss;

    void onEnemyChangeHealth(float health)
    {
        hitpoint = health;
        // The ratio becomes the bar's x scale. For example, an increase of 10 gives a maximum of
        // 50, and 30 hit points left gives a scale of 0.6.
        float ratio = health / maxHitpoint;
        CurrentHealthBar.rectTransform.localScale = new Vector3(ratio, 1f, 1f);
    }

    void Start()
    {
        gameControllerMulti gameController = GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>();
        hitpoint = hitpoint + gameController.enemyHealthIncrease;
        maxHitpoint += gameController.enemyHealthIncrease;
        UpdateHealthbar();
    }

    void UpdateHealthbar()
    {
        onEnemyChangeHealth(hitpoint);
        float ratio = hitpoint / maxHitpoint;
        CurrentHealthBar.rectTransform.localScale = new Vector3(ratio, 1f, 1f);
    }

    public void TakeDamage(int damage)
    {
        // Hit points are pinned to 0 on death, so further hits return here and score is awarded
        // only once.
        if (hitpoint <= 0)
            return;

        hitpoint = hitpoint - damage;

        if (hitpoint <= 0 && wave3And4 == false && boss == false)
        {
            hitpoint = 0;
            CmdExplosion();
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().Addscore(scoreValueIfDestroyed);
        }
        if (hitpoint <= 0 && wave3And4 == true && boss == false)
        {
            hitpoint = 0;
            CmdExplosion();
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().Addscore(scoreValueIfDestroyed);
        }
        // A boss is not exploded here. It stays for 8 seconds while its maneuver script is told to
        // tilt and mark itself destroyed.
        if (hitpoint <= 0 && boss == true && wave3And4 == false)
        {
            hitpoint = 0;
            Destroy(clone, 3f);
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().Addscore(scoreValueIfDestroyed);
            GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().tilt = 2;
            GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().destroyed = true;
            Destroy(gameObject, 8);

        }
        else if (hitpoint == 0 && boss == true && wave3And4 == false)
        {
            hitpoint = 0;
            Destroy(clone, 3f);
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().Addscore(scoreValueIfDestroyed);
            GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().tilt = 2;
            GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().destroyed = true;
            Destroy(gameObject, 8);

        }
        UpdateHealthbar();
    }

    /// <summary>
    /// Takes a float so laser damage can be fractional. The early returns in the non-boss branches
    /// skip the health-bar update, since that object is being destroyed.
    /// </summary>
    public void laserDamage(float damage)
    {
        if (hitpoint <= 0)
            return;

        hitpoint = hitpoint - damage;
        if (hitpoint <= 0 && wave3And4 == false && boss == false)
        {
            hitpoint = 0;
            CmdExplosion();
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().Addscore(scoreValueIfDestroyed);
            return;
        }
        else if (hitpoint <= 0 && wave3And4 == true)
        {
            hitpoint = 0;
            CmdExplosion();
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().Addscore(scoreValueIfDestroyed);
            return;
        }
        else if (hitpoint <= 0 && boss == true)
        {
            hitpoint = 0;
            Destroy(clone, 3f);
            checkTheObject = false;
            GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().Addscore(scoreValueIfDestroyed);
            GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().tilt = 2;
            GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().destroyed = true;
            Destroy(gameObject, 8);
        }
        if (hitpoint <= 0 && boss == true)
        {
            hitpoint = 0;
            GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().tilt = 2;
            GameObject.FindWithTag("boss").GetComponent<bossManeuverMulti>().destroyed = true;
            Destroy(gameObject, 8);

        }
        UpdateHealthbar();
    }

    /// <summary>
    /// Runs on the server. The explosion is spawned for the clients and removed after half a
    /// second, and the enemy is destroyed immediately.
    /// </summary>
    [Command]
    void CmdExplosion()
    {
        clone = Instantiate(playerExplosion, transform.position, transform.rotation);
        NetworkServer.Spawn(clone);
        Destroy(gameObject);
        Destroy(clone, 0.5f);
    }
}
