/*
 * Tracks the boss's hit points as a networked value starting at 500 plus the game controller's
 * bossHealthIncreased bonus, and shows them as a scaled bar and a number. TakeDamage (bullets) and
 * laserDamage (bombs) subtract damage and clamp it at zero. On the first drop to zero they award
 * scoreValueIfDestroyed (from laserDamage, only in its first block), set the controller's
 * isDestroyed, and put the boss's bossManeuverMulti into its destroyed state with tilt 2 and
 * bulletFire off. They then remove this object after eight seconds. checkScore makes that death
 * sequence happen only once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class bossHealthMulti : NetworkBehaviour {

	public Image CurrentHealthBar;
	public Text ratioText;
	private float ratio;
	/// <summary>
	/// The hook runs on clients when the server changes hitpoint and passes the new value to
	/// onBossChangeHealth.
	/// </summary>
	[SyncVar(hook="onBossChangeHealth")]
	float hitpoint = 500;
	/// <summary>
	/// Gets the same controller bonus in Start as hitpoint, so the bar starts full.
	/// </summary>
	float maxHitpoint = 500;
	public int scoreValueIfDestroyed;
	private bool checkScore = false;
	
	[Header("Spawn Values of Z")]
	public float negative;
	public float positive;

	[Header("")]
	public int hazardCount;
	[Header("")]
	public GameObject[] hazards;
	public Vector3 spawnValues;

	/// <summary>
	/// Client-side copy and redraw of the synced value. Unlike UpdateHealthbar, it leaves the bar
	/// colour as it is.
	/// </summary>
	void onBossChangeHealth(float health)
	{
		hitpoint = health;
		// The local ratio shadows the field. For example, 250 of 500 scales the bar to half width.
		float ratio = health / maxHitpoint;
		CurrentHealthBar.rectTransform.localScale = new Vector3(ratio,1,1);
		ratioText.text = (health).ToString ("0");
	}
	void Start () {
		gameControllerMulti gameController = GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti>();
		// With a bonus of 100, both values become 600, giving a ratio of 1.
		hitpoint = hitpoint + gameController.bossHealthIncreased;
		maxHitpoint += gameController.bossHealthIncreased;
		// Drawn after the controller bonus is added, so the text shows the full health.
		UpdateHealthbar();
	}

	void UpdateHealthbar()
	{
		float ratio = hitpoint / maxHitpoint;
		
		CurrentHealthBar.rectTransform.localScale = new Vector3 (ratio, 1, 1);
		ratioText.text = (hitpoint).ToString ("0");
		
		// The thresholds are checked in order, so the second overrides the first: at ratio 0.5 the
		// bar turns orange, and at 0.3 it turns red.
		if (ratio <= 0.65)
		{
			CurrentHealthBar.color = new Color32(255, 132, 000, 214);
		}
		if (ratio <= 0.4f)
		{
			CurrentHealthBar.color = new Color32(255, 000, 000, 214);
		}
	}

	public void TakeDamage(int damage)
	{
		hitpoint = hitpoint - damage;

		// checkScore is set before the rewards so the death sequence runs once. For example, with
		// 30 hit points, a 50-damage hit gives -20, enters here and is clamped to 0.
		if (hitpoint <= 0 && checkScore == false)
		{
			Debug.Log (hitpoint);
			checkScore = true;
			hitpoint = 0;
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().Addscore(scoreValueIfDestroyed);
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().isDestroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().tilt = 2;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().destroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().bulletFire = false;
			// Removal waits eight seconds; until then, further hits only keep hitpoint at zero.
			Destroy(gameObject, 8);
		}
		else
		if (hitpoint <= 0)
		{
			hitpoint = 0;
		}


		if (hitpoint == 0 && checkScore == false)
		{
			Debug.Log (hitpoint);
			checkScore = true;
			hitpoint = 0;
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().isDestroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().tilt = 2;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().destroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().bulletFire = false;
			Destroy(gameObject, 8);
		}
		else
		if (hitpoint == 0)
		{
			hitpoint = 0;
		}

		UpdateHealthbar();
	}
	public void laserDamage(float damage)
	{
		// Takes a float, so damage need not be whole; the text rounds it with the "0" format.
		hitpoint = hitpoint - damage;

		if (hitpoint <= 0 && checkScore == false)
		{
			Debug.Log (hitpoint);
			checkScore = true;
			hitpoint = 0;
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().Addscore(scoreValueIfDestroyed);
			GameObject.FindWithTag ("GameController").GetComponent<gameControllerMulti> ().isDestroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().tilt = 2;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().destroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().bulletFire = false;
			Destroy(gameObject, 8);
		}
		else
		if (hitpoint == 0)
		{
			hitpoint = 0;
		}
		
		if (hitpoint <= 0 && checkScore == false)
		{
			Debug.Log (hitpoint);
			checkScore = true;
			hitpoint = 0;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().tilt = 2;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().destroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<bossManeuverMulti> ().bulletFire = false;
			Destroy(gameObject, 8);
		}
		else
		if (hitpoint <= 0)
		{
			hitpoint = 0;
		}


		UpdateHealthbar();
	}
	void spawnCoin()
	{
	}
}
