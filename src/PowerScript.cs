/*
 * Drives four power-up buttons whose remaining counts live in PlayerPrefs under missileQuantity,
 * bombQuantity, laserQuantity and slowmotionQuantity. A button-down handler spends one unit and
 * sets a check flag. Update then fires that power every frame while the flag is set, each shot
 * gated by its own cooldown, until the button-up handler clears the flag. refresh copies the
 * counts into the labels and enables each button only when its count is above zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerScript : MonoBehaviour {
	[Header("Shot")]
	public Transform missileSpawn;
	public Transform bombSpawn;
	public Transform laserSpawn;
	[Header("shot")]
	public GameObject missile;
	private GameObject missileClone;
	public GameObject bomb;
	private GameObject bombClone;
	public GameObject laser;
	private GameObject laserClone;

	[Header("Fire:Bomb")]
	public float fireRateBomb;
	private float nextFireBomb;
	[Header("Fire:Missile")]
	public float fireRateMissile;
	private float nextFireMissile;
	[Header("Fire:Laser")]
	public float fireRateLaser;
	private float nextFireLaser;
	[Header("Slow Motion")]
	public float fireRateSlowmo;
	private float nextFireSlowmo;
	public  Slowmotion Slowmo;

	public bool missileCheck;
	public bool bombCheck;
	public bool laserCheck;
	public bool slowCheck;

	int powerquantity;

	public Button power1;
	public Button power2;
	public Button power3;
	public Button power4;
	public Text power1Text;
	public Text power2Text;
	public Text power3Text;
	public Text power4Text;

	public void ShotMissile(){
	
		// Cooldown gate: with fireRateMissile 2 and a shot at t = 10, the next shot needs
		// Time.time above 12. Holding the button keeps shooting at this rate, while the stored
		// count dropped only on the press.
		if (Time.time > nextFireMissile && missileCheck) {
			nextFireMissile = Time.time + fireRateMissile;
			missileClone = Instantiate (missile);
			missileClone.transform.position = missileSpawn.transform.position;
		}
	}
	public void ShotBomb(){

		if (Time.time > nextFireBomb && bombCheck) {
			nextFireBomb = Time.time + fireRateBomb;
			bombClone = Instantiate (bomb);
			bombClone.transform.position = bombSpawn.transform.position;
			// Unlike the missile and the laser, the bomb also copies the spawn point's rotation.
			bombClone.transform.rotation = bombSpawn.transform.rotation;
		}
	}
	public void ShotLaser(){

		if (Time.time > nextFireLaser && laserCheck) {
			nextFireLaser = Time.time + fireRateLaser;
			laserClone = Instantiate (laser);
			laserClone.transform.position = laserSpawn.transform.position;
		}
	}
	public void SpeedUpPlayer(){
		

	}
	// Update is called once per frame
	void Update () {
		if (slowCheck) {
			// Called every frame while the button is held, so timeScale is set back to the slow
			// factor each frame.
			Slowmo.SlowMotion ();
		}
		if (missileCheck) {
			ShotMissile ();
		}
		if (bombCheck) {
			ShotBomb ();
		}
		if (laserCheck) {
			ShotLaser ();
		}
	}

	//Missile button down
	public void missileButtonDown(){
		// PlayerPrefs.GetInt returns 0 for a missing key, so a count that was never stored reads
		// as empty and the press is refused.
		if (PlayerPrefs.GetInt("missileQuantity")>0 && Time.time>nextFireMissile) {
			powerquantity = PlayerPrefs.GetInt("missileQuantity");
			powerquantity = powerquantity - 1;
			PlayerPrefs.SetInt("missileQuantity",powerquantity);
			missileCheck = true;
			powerquantity = 0;
			refresh ();
		} else {
			power1.interactable = false;
		}
		// refresh sets interactable from the stored count alone, so a press refused only for
		// cooldown leaves the button enabled.
		refresh ();
	}
	public void missileButtonUp(){
		missileCheck = false;
	}
	//bomb button down
	public void bombButtonDown(){
		if (PlayerPrefs.GetInt("bombQuantity")>0 && Time.time>nextFireBomb) {
			powerquantity = PlayerPrefs.GetInt ("bombQuantity");
			powerquantity = powerquantity - 1;
			PlayerPrefs.SetInt ("bombQuantity",powerquantity);
			bombCheck = true;
			powerquantity = 0;
			refresh ();
		}else {
			power2.interactable = false;
		}
		refresh ();
	}
	public void bombButtonUp(){
		bombCheck = false;
	}

	//laser button 
	public void laserButtonDown(){
		if (PlayerPrefs.GetInt("laserQuantity")>0 && Time.time>nextFireLaser) {
			powerquantity = PlayerPrefs.GetInt("laserQuantity");
			powerquantity = powerquantity - 1;
			PlayerPrefs.SetInt("laserQuantity",powerquantity);
			laserCheck = true;
			powerquantity = 0;
			refresh ();
		}else {
			power3.interactable = false;
		}
		refresh ();

	}
	public void laserButtonUp(){
		laserCheck = false;
	}

	//slowmo
	public void slowMobuttonDown(){
		// Blocks a second spend while time is already slowed (0.03) or paused (0); there is no
		// cooldown check for slow motion.
		if (Time.timeScale <= 0.3) {
			return;
		}
		if (PlayerPrefs.GetInt("slowmotionQuantity")>0) {
			powerquantity = PlayerPrefs.GetInt("slowmotionQuantity");
			powerquantity = powerquantity - 1;
			PlayerPrefs.SetInt("slowmotionQuantity",powerquantity);
			slowCheck = true;
			powerquantity = 0;
			refresh ();
		}else {
			power4.interactable = false;
		}
		refresh();
	}
	public void slowMobuttonUp(){
		slowCheck = false;
	}

	void refresh(){
		power1Text.text = ""+ PlayerPrefs.GetInt ("missileQuantity");
		power2Text.text =""+PlayerPrefs.GetInt ("bombQuantity");
		power3Text.text =""+PlayerPrefs.GetInt ("laserQuantity");
		power4Text.text =""+PlayerPrefs.GetInt ("slowmotionQuantity");
		// A button is enabled exactly when its count is above zero; a count of zero or below
		// disables it.
		if (PlayerPrefs.GetInt ("missileQuantity") <= 0) {
			power1.interactable = false;
		}else if(PlayerPrefs.GetInt ("missileQuantity")>0) {
			power1.interactable = true;
		}
		if (PlayerPrefs.GetInt ("bombQuantity")<=0) {
			power2.interactable = false;
		}else if (PlayerPrefs.GetInt ("bombQuantity")>0){
			power2.interactable = true;
		}
		if (PlayerPrefs.GetInt ("laserQuantity")<=0) {
			power3.interactable = false;
		}else if (PlayerPrefs.GetInt ("laserQuantity")>0){
			power3.interactable = true;
		}
		if (PlayerPrefs.GetInt ("slowmotionQuantity")<=0) {
			power4.interactable = false;
		}else if (PlayerPrefs.GetInt ("slowmotionQuantity")>0){
			power4.interactable = true;
		}
	}
	void Start(){
		// Syncs the labels and buttons with the saved counts when the scene starts.
		refresh ();
	}
}
