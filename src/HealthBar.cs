using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The single-player ship's health. Reaching zero asks the GameController for a revive; the yes
/// button's revive flag brings the ship back at full health and hides the prompts.
/// </summary>
public class HealthBar : MonoBehaviour {
	public float hitpoint = 100f;
	private float maxHitpoint;

	public Image CurrentHealthBar;
	GameController gameController;

	void Start () {
		gameController = GameObject.FindWithTag("GameController").GetComponent<GameController>();
		maxHitpoint = hitpoint;
		UpdateHealthbar();
	}

	void Update () {
		if (gameController.revive)
		{
			hitpoint = maxHitpoint;
			gameController.checkToRevive = false;
			gameController.revive = false;
			foreach (revive prompt in FindObjectsOfType<revive>())
				prompt.revived = true;
			foreach (checkRevive prompt in FindObjectsOfType<checkRevive>())
				prompt.revived = true;
			UpdateHealthbar();
		}
	}

	void UpdateHealthbar()
	{
		float ratio = hitpoint / maxHitpoint;
		CurrentHealthBar.rectTransform.localScale = new Vector3(ratio, 1, 1);
	}

	public void TakeDamage(int damage)
	{
		laserEffect(damage);
	}

	/// <summary>
	/// Float damage, so the boss laser can burn a little every frame.
	/// </summary>
	public void laserEffect(float damage)
	{
		if (hitpoint <= 0f)
			return;

		hitpoint -= damage;
		if (hitpoint <= 0f)
		{
			hitpoint = 0f;
			gameController.checkToRevive = true;
		}
		UpdateHealthbar();
	}
}
