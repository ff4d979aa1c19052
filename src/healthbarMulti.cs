using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class healthbarMulti : NetworkBehaviour
{
    [SyncVar(hook = "onChangeHealth")]
    float hitpoint = 100;

    float maxHitpoint = 100;

    public Image CurrentHealthBar;

    void onChangeHealth(float health)
    {
        CurrentHealthBar.rectTransform.localScale = new Vector3(health / maxHitpoint, 1f, 1f);
    }

    void Start()
    {
        multiController.addSpaceship(this);
        onChangeHealth(hitpoint);
    }

    public void TakeDamage(int damage)
    {
        laserEffect(damage);
    }

    /// <summary>
    /// A dead ship takes no further damage, so it is hidden and removed only once. When it was the
    /// last ship, the controller's game-over panel opens.
    /// </summary>
    public void laserEffect(float damage)
    {
        if (hitpoint <= 0)
            return;

        hitpoint = hitpoint - damage;
        if (hitpoint <= 0)
        {
            hitpoint = 0;
            GetComponent<spaceshipColor>().hideSpaceship();
            if (multiController.removeSpaceshipAndCheckWinner(this))
                GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().gameOver.SetActive(true);
        }
        onChangeHealth(hitpoint);
    }
}
