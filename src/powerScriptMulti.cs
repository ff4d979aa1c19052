/*
 * Manages two limited powers with cooldowns. Pressing a button spends one charge and sets a check
 * flag. While that flag is held, Update fires the power, and refresh copies the remaining counts
 * into the UI every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class powerScriptMulti : MonoBehaviour {
	
	/// <summary>
	/// Both powers start with 10 charges.
	/// </summary>
	int bombQuantity = 10;
	int missileQuantity = 10;
	
	[Header ("Fire:Bomb")]
	public float fireRateBomb;
	public float nextFireBomb;
	
	[Header ("Fire:Missile")]
	public float fireRateMissile;
	public float nextFireMissile;
	
	public bool checkBomb;
	public bool checkMissile;
	
	public bool putokMuna1;
	public bool putokMuna2;

	public bool missileCheck;
	public bool bombCheck;
	public Button power1,power2;
	public Text power1Text, power2Text;
	
	/// <summary>
	/// Fires only after the cooldown has passed: with fireRateMissile 2 and a press at time 5,
	/// putokMuna1 becomes true and the next shot must wait until after time 7.
	/// </summary>
	public void ShotMissile(){
		if (Time.time > nextFireMissile && missileCheck) {
			nextFireMissile = Time.time + fireRateMissile;
			putokMuna1 = true;
		}
	}
	public void ShotBomb(){
		if (Time.time > nextFireBomb && bombCheck) {
			nextFireBomb = Time.time + fireRateBomb;
			putokMuna2 = true;
		}
	}
	public void missileButtonDown(){
		// A charge is spent on press only once the cooldown has passed, so a press during the
		// cooldown neither spends a charge nor sets the flag.
		if (missileQuantity > 0 && Time.time > nextFireMissile) {
			missileQuantity = missileQuantity - 1;
			missileCheck = true;
			refresh();
		} else if (Time.time <= nextFireMissile){ power1.interactable = true; };
		if (missileQuantity == 0) { power1.interactable = false; }
	}
	public void missileButtonUp(){
		missileCheck = false;
	}
	
	
	public void bombButtonDown(){
		if (bombQuantity > 0 && Time.time > nextFireBomb) {
			bombQuantity = bombQuantity - 1;
			bombCheck = true;
			refresh();
		} else if (Time.time <= nextFireBomb){ power2.interactable = true; };
		if (bombQuantity == 0) { power2.interactable = false; } 
	}
	public void bombButtonUp(){
		bombCheck = false;
	}
	
	
	/// <summary>
	/// Runs every frame, so interactable always follows the counts and overrides whatever the
	/// button handlers set.
	/// </summary>
	private void refresh(){
		power1Text.text = ""+ missileQuantity;
		power2Text.text = ""+ bombQuantity;
		
		if (missileQuantity <= 0){
			power1.interactable = false;
		} else if (missileQuantity > 0){
			power1.interactable = true;
		}
		if (bombQuantity <= 0){
			power2.interactable = false;
		} else if (bombQuantity > 0){
			power2.interactable = true;
		}
	}
	void Start () {
		refresh();
	}
	
	// Update is called once per frame
	void Update () {

		refresh();

		if (missileCheck == true) {
			ShotMissile();
		}
		if (bombCheck == true) {
			ShotBomb();
		}
	}
}
