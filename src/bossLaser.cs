/*
 * Damages the player while it stays in the laser's trigger, scaling LaserDamage by the step time:
 * 40 per second over a 0.02 s step gives 0.8.
 */
using UnityEngine;

public class bossLaser : MonoBehaviour {
	GameController gameController;
	HealthBar healthBar;
	[Header("")]
	public float LaserDamage;

	private void OnTriggerStay(Collider other) {
		if (other.tag == "WaveEnemy"||other.tag=="bulletEnemy"||other.tag=="Asteroid"||other.tag=="coin") {
			return;
		}
		if (other.tag == "Spaceship") {
			float effect = LaserDamage * Time.deltaTime;
			healthBar = other.gameObject.GetComponent<HealthBar> ();
			healthBar.laserEffect (effect);
		}

	}

}
