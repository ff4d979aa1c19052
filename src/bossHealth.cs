/*
 * Tracks boss health, which starts at 2000 plus the GameController's bossHealthIncreased.
 * TakeDamage and laserDamage subtract damage, clamp at zero and redraw the bar. The first time
 * health reaches zero, the checkScore latch runs the death sequence once: it adds the score, sends
 * the story or endless notice to the GameController, sets the death flags on the boss's
 * BossManeuver, spawns a final hazard wave and destroys this object 8 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bossHealth : MonoBehaviour {
	float hitpoint=2000;
	float maxHitpoint=2000;
	public Image CurrentHealthBar;
	public Text ratioText;
	public int scoreValueIfDestroyed;
	public bool endless;
	public bool story;
	bool checkScore;

	[Header("Spawn Values of Z")]
	public float negative;
	public float positive;
	[Header("")]
	public int hazardCount;
	[Header("")]
	public GameObject[] hazards;
	public Vector3 spawnValues;

	// Use this for initialization
	void Start () {
		GameController gc = GameObject.FindWithTag ("GameController").GetComponent<GameController> ();
		// The bonus goes into both values so the bar starts full; a bonus of 500 gives 2500 of
		// 2500.
		hitpoint += gc.bossHealthIncreased;
		maxHitpoint += gc.bossHealthIncreased;
		// Drawn after the GameController bonus is added, so the text shows the full health.
		UpdateHealthbar ();

	}
	private void UpdateHealthbar(){
		// The bar's width follows the ratio, and its colour only ever darkens: at 1200 of 2000
		// (0.6) it turns orange, and at 700 (0.35) red.
		float ratio = hitpoint / maxHitpoint;
		CurrentHealthBar.rectTransform.localScale = new Vector3 (ratio, 1, 1);
		ratioText.text = hitpoint.ToString ("0");
		if (ratio <= .65) {
			CurrentHealthBar.color = new Color32 (255, 132, 0, 214);
		}
		if (ratio <= .40f) {
			CurrentHealthBar.color = new Color32 (255, 0, 0, 214);
		}

	}
	public void TakeDamage(int damage){
		hitpoint -= damage;
		// Once the latch is set, further hits only clamp health at zero.
		if (hitpoint <= 0&& !checkScore) {
			checkScore = true;
			hitpoint = 0;
			GameObject.FindWithTag ("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);
			if (story) {
				GameObject.FindWithTag ("GameController").GetComponent<GameController> ().bossIsDead ();
			}
			if (endless) {
				GameObject.FindWithTag ("GameController").GetComponent<GameController> ().isDestroyed = true;
			}
			// destroyed makes BossManeuver drift back at x = -5 and switch on the boom objects,
			// and tilt 2 changes its roll.
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().tilt = 2;
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().destroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().bulletFire = false;
			StartCoroutine (SpawnWaves ());
			// The hazard coroutine runs on this object and ends with it, so only spawns started
			// within the 8 seconds (about 40 at 0.2 s each) happen.
			Object.Destroy (gameObject,8);
		} else if (hitpoint <= 0) {
			hitpoint = 0;
		}
			if (hitpoint == 0 && !checkScore) {
				checkScore = true;
				hitpoint = 0;
				GameObject.FindWithTag ("GameController").GetComponent<GameController> ().bossIsDead ();
				GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().tilt = 2;
				GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().destroyed = true;
				GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().bulletFire = false;
				StartCoroutine (SpawnWaves ());
				Object.Destroy (gameObject,8);
		} else if (hitpoint == 0) {
				hitpoint = 0;
			}

		UpdateHealthbar ();
	}
	/// <summary>
	/// Takes float damage from bombs and lasers. Reaching or passing zero pays the score once, like
	/// TakeDamage.
	/// </summary>
	public void laserDamage(float damage){
		hitpoint -= damage;
		if (hitpoint <= 0&& !checkScore) {
			checkScore = true;
			hitpoint = 0;
			GameObject.FindWithTag ("GameController").GetComponent<GameController>().Addscore(scoreValueIfDestroyed);
			if (story) {
				GameObject.FindWithTag ("GameController").GetComponent<GameController> ().bossIsDead ();
			}
			if (endless) {
				GameObject.FindWithTag ("GameController").GetComponent<GameController> ().isDestroyed = true;
			}
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().tilt = 2;
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().destroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().bulletFire = false;
			StartCoroutine (SpawnWaves ());
			Object.Destroy (gameObject,8);
		} else if (hitpoint == 0) {
			hitpoint = 0;
		}
		if (hitpoint <= 0 && !checkScore) {
			checkScore = true;
			hitpoint = 0;
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().tilt = 2;
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().destroyed = true;
			GameObject.FindWithTag ("boss").GetComponent<BossManeuver> ().bulletFire = false;
			Object.Destroy (gameObject,8);
		} else if (hitpoint <= 0) {
			hitpoint = 0;
		}
		UpdateHealthbar ();

	}
	private void spawnCoin(){
	}
	IEnumerator SpawnWaves()
	{
		for (int i = 0; i < hazardCount; i++)
		{
			// Random.Range with int bounds excludes the upper one, so the index stays inside the
			// array; hazards must hold at least one prefab.
			GameObject hazard = hazards[Random.Range (0, hazards.Length)];
			// Each hazard appears at a fixed x and y, with z picked between negative and positive.
			Vector3 spawnPosition = new Vector3 (spawnValues.x, spawnValues.y, Random.Range(negative,positive));
			Quaternion spawnRotation = Quaternion.Euler (0, 90, 0);

			GameObject[] coin = GameObject.FindGameObjectsWithTag ("coin");
			// Every pass pushes all coin-tagged objects right at 20 units per second, reapplying
			// this every 0.2 s while the wave lasts.
			foreach (GameObject c in coin) {
				c.GetComponent<Rigidbody> ().velocity = Vector3.right * 20.0f;
			}
			Instantiate (hazard, spawnPosition, spawnRotation);
			yield return new WaitForSeconds (0.2f);

		}
	}
}
