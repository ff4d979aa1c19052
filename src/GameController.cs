using UnityEngine;

/// <summary>
/// The single-player level's controller: keeps the score and the level's settings, and holds the
/// warning sign, the next-level canvas and the revive flags the other scripts read and set.
/// </summary>
public class GameController : MonoBehaviour {
	public int score;

	[Header("Level settings")]
	public float enemyHealthIncrease;
	public float bossHealthIncreased;
	public bool stage1;
	public bool revivestory;

	[Header("Boss")]
	public bool warningBool;
	public GameObject warning;
	public bool isDestroyed;
	public Canvas nextlevel;

	/// <summary>
	/// checkToRevive opens the revive prompt; revive is set by its yes button and handled by
	/// HealthBar.
	/// </summary>
	public bool checkToRevive;
	public bool revive;

	void Update () {
		warning.SetActive (warningBool);
	}

	public void Addscore (int newScoreValue) {
		score += newScoreValue;
	}

	public void bossIsDead () {
		nextlevel.enabled = true;
	}
}
