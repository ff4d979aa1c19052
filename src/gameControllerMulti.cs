using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The multiplayer match's controller: score, the match's settings, the warning sign and the
/// game-over panel that healthbarMulti opens when no ship is left.
/// </summary>
public class gameControllerMulti : NetworkBehaviour {
	public int score;

	[Header("Match settings")]
	public float enemyHealthIncrease;
	public float bossHealthIncreased;
	public int bulletDamage;
	public int companionBulletDamage;

	[Header("Boss")]
	public bool warningBool;
	public GameObject warning;
	public bool isDestroyed;

	public GameObject gameOver;

	void Update () {
		warning.SetActive (warningBool);
	}

	public void Addscore (int newScoreValue) {
		score += newScoreValue;
	}

	/// <summary>
	/// Coins go straight to the saved balance that the ship and companion shops spend.
	/// </summary>
	public void AddCoin (int newCoinValue) {
		PlayerPrefs.SetInt ("coin", PlayerPrefs.GetInt ("coin") + newCoinValue);
	}
}
