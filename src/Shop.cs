/*
 * Runs a ship shop screen: the child objects of this component are the ships, and only the one at
 * `index` is shown at a time. Progress lives in PlayerPrefs under "coin", "purchasedN",
 * "spaceshipWeaponLevelN", "selectedSpaceship" and "spaceshipAchievement", with N the ship index.
 * Start gathers and hides the children, then shows ship 0. The left and right buttons move the
 * index with wrap-around, then refresh in a fixed order: upgradeTextCost, then changeText, then
 * check, which sets button visibility. Buy and upgrade compare saved coins against intCost and
 * upgradeValue, which the two text methods cache for the current index, so both must have run for
 * that index before a press.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component on the parent of the ship objects. `index` is the only selection state. intCost,
/// upgradeValue and damagevalue are caches that the helper methods rewrite for whichever ship
/// `index` points at.
/// </summary>
public class Shop : MonoBehaviour {
	//store all the character in an array
	GameObject[] characterList;
	//which value do we start with in index
	int index;
	//acces the damageText
	public Text DamageText;
	//access the levelText
	public Text levelText;
	//coin text
	public Text coins;
	//cost text
	public Text cost;

	//purchase, equip and equipped button
	public GameObject purchase;
	/// <summary>
	/// For an owned ship, check() shows equip unless "selectedSpaceship" equals the index, in which
	/// case it shows equipped and hides equip.
	/// </summary>
	public GameObject equip;
	/// <summary>
	/// Stays hidden for ships that are not selected, including unbought ones.
	/// </summary>
	public GameObject equipped;

	//costImage
	public GameObject costImage;

	//upgradeText
	public Text upgradeCostText;

	//coinText
	public GameObject coinText;

	//upgradeButton
	public GameObject upgradeButton;

	//upgradeCostImage
	public GameObject upgradeCostImage;

	//maxLevel
	public GameObject maxLevel;

	//which damagevalue
	int damagevalue;

	//spaceships object
	public GameObject spaceships;

	//shop canvas
	public Canvas shop;

	//intCost
	int intCost;


	//upgrade value
	int upgradeValue;

	//int coin
	int coin;

	//spaceshipOwned
	int spaceshipOwned;
	// Use this for initialization
	void Start () {
		// damagevalue is still the int default of 0 here; check() at the next steps overwrites
		// this text with the ship 0 damage through checkDamage().
		DamageText.text =  string.Empty+damagevalue;
		// Hides every action button first so that check() only has to switch on the ones that
		// apply to ship 0.
		purchase.SetActive (false);
		equip.SetActive (false);
		equipped.SetActive (false);
		maxLevel.SetActive (false);
		// GetInt returns 0 when the key was never saved, so a fresh save starts the owned count at
		// 0; each successful purchase adds one and writes it back.
		spaceshipOwned = PlayerPrefs.GetInt ("spaceshipAchievement");
		
		// Runs before characterList exists, which works because check() reads only `index` (still
		// 0 here) and PlayerPrefs, never the ship array.
		check ();
		//get total characters
		characterList = new GameObject[transform.childCount];

		//get all character
		for(int c=0; c < transform.childCount; c++) {
			//get the character objects
			characterList[c] = transform.GetChild (c).gameObject;

		}
		//disable all character
		foreach (GameObject go in characterList) {
			// Every ship starts hidden, so exactly the ship at `index` is visible after the next
			// step, and the toggles keep it that way by hiding the old one before showing the new
			// one.
			go.SetActive (false);
		}

		//if the current character exists
		if (characterList [index]) {
			// Unity objects convert to false when destroyed, so this only shows ship 0 when that
			// child still exists.
			characterList [index].SetActive (true);
		}

		//chang the text
		changeText ();
		// Caches upgradeValue for ship 0 so an upgrade press works before any toggle. changeText()
		// at index 0 only hides the price image, leaving intCost at its default 0.
		upgradeTextCost ();

	}
	//toggle the left button
	public void toggleLeft() {
		//turn off current character
		characterList [index].SetActive (false);

		//reduse the index
		index--;

		// Wraps below zero to the last ship; with 6 children, index 0 goes to -1 and becomes 5.
		if (index < 0) {
			// characterList.Length equals the child count taken in Start, so the wrap target
			// always exists.
			index = characterList.Length - 1;
		}
		//turn on new character
		characterList [index].SetActive (true);

		//upgradeText
		upgradeTextCost ();

		// Order matters: upgradeTextCost() may show maxLevel, changeText() shows the price image
		// for ships 1 to 5, and check() runs last so it can hide the price image again for ships
		// already bought.
		changeText ();
		// check() also hides maxLevel when the new ship is below level 6, clearing a MAX marker
		// left by the previous ship.
		check ();
	}

	//butoon right
	public void toggleright() {
		// Hides the current ship before moving, keeping only one ship visible.
		characterList [index].SetActive (false);

		//increese 
		index++;

		//reset to 0
		if (index == characterList.Length) {
			// Wraps past the end to the first ship; with 6 children, index 5 goes to 6 and becomes
			// 0.
			index = 0;
		}

		// Shows the newly selected ship after the wrap has put the index back in range.
		characterList [index].SetActive (true);

		// Refreshes the upgrade price and damage text for the new ship before visibility is
		// decided.
		upgradeTextCost ();
		// Sets the purchase price text and intCost for the new ship, so a following purchase press
		// charges the right amount.
		changeText ();
		// Runs last so its show/hide choices override the ones set by the two refresh calls above.
		check ();
	}

	//function to check
	public void check() {
		//if spaceship is equal to 0
		if (index == 0) {
			// Ship 0 is treated as always owned: it never offers purchase, and its level and
			// damage texts are always on.
			levelText.enabled = true;
			DamageText.enabled = true;
			// Refreshes damage and level text from "spaceshipWeaponLevel0" before the buttons are
			// decided.
			checkDamage ();
			purchase.SetActive (false);
			//spaceshipLevel0
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") < 6) {

				//equip button activeSelf
				equip.SetActive (true);

				//upgradeButton
				upgradeButton.SetActive (true);

				//upgradeCostImage
				upgradeCostImage.SetActive (true);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (true);

				// Below level 6 the MAX marker is hidden; at level 6 this block is skipped, so
				// upgradeTextCost() decides the upgrade controls and the marker.
				maxLevel.SetActive (false);
			}
			// "selectedSpaceship" reads 0 when never saved, so on a fresh save ship 0 shows as
			// equipped.
			if (PlayerPrefs.GetInt ("selectedSpaceship") == 0) {
				//activate equipped
				equipped.SetActive (true);
				//disactivate buttton
				equip.SetActive (false);
			} else {
				//activate button
				equip.SetActive (true);

				//disactivate bton
				equipped.SetActive (false);

				// Ship 0 never has a purchase price, so its price image is hidden here as well as
				// in changeText().
				costImage.SetActive (false);
			}
		} else if (index == 1) {
			//spaceshipLevel1
			checkDamage ();
			if (PlayerPrefs.GetInt ("purchased1") == 0) {
				// A locked ship offers only the purchase button and hides upgrade, level and
				// damage. The price tag is left to changeText(), which shows it for ships 1 to 5.
				purchase.SetActive (true);
				// A ship that isn't bought cannot be equipped, so equip is hidden while purchase
				// is shown.
				equip.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);
				// Level and damage are hidden for a locked ship, even though checkDamage() above
				// has already filled in their text.
				levelText.enabled = false;

				DamageText.enabled = false;
			} else if (PlayerPrefs.GetInt ("purchased1") == 1 && PlayerPrefs.GetInt ("spaceshipWeaponLevel1") < 6) {
				// Bought and below max level: purchase and the price image give way to equip and
				// the upgrade controls.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (true);

				//upgradeCostImage
				upgradeCostImage.SetActive (true);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (true);

				// Turns level and damage back on, which the locked state switched off.
				levelText.enabled = true;
				DamageText.enabled = true;
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel1") ==6){
				// At level 6 the upgrade controls go away and only equip stays; the MAX marker
				// itself is shown by upgradeTextCost().
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);
				
			}
			// Same rule as ship 0: the MAX marker is hidden for any level below 6, including a
			// locked ship, whose level reads 0.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") < 6) {
				maxLevel.SetActive (false);
			}

			// Runs after the purchase branches, so for the equipped ship it replaces the equip
			// button with equipped whatever those branches set.
			if (PlayerPrefs.GetInt ("selectedSpaceship") == 1) {
				//activate equipped
				equipped.SetActive (true);
				//deactivate button
				equip.SetActive (false);
			} else {
				// Leaves equip as the branches above set it: hidden for a locked ship, shown for
				// an owned one.
				equipped.SetActive (false);
			}
		} else if (index == 2) {
			//spaceshipLevel2
			checkDamage ();
			// Same three states as ship 1 (locked, owned below max, owned at max), keyed by
			// "purchased2" and "spaceshipWeaponLevel2".
			if (PlayerPrefs.GetInt ("purchased2") == 0) {
				purchase.SetActive (true);
				equip.SetActive (false);

				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);

				// A locked ship shows neither level nor damage.
				levelText.enabled = false;
				DamageText.enabled = false;
			} else if (PlayerPrefs.GetInt ("purchased2") == 1 && PlayerPrefs.GetInt ("spaceshipWeaponLevel2") < 6) {
				// Owned and upgradable: shows equip, upgrade button, upgrade cost and coin text.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);

				//upgradeButton
				upgradeButton.SetActive (true);

				//upgradeCostImage
				upgradeCostImage.SetActive (true);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (true);

				levelText.enabled = true;
				DamageText.enabled = true;
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel2") ==6){
				// Max level: upgrade controls hidden, equip kept.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);				
			}
			// Clears a MAX marker left by another ship when this one is below level 6.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") < 6) {
				maxLevel.SetActive (false);
			}

			// Swaps equip for equipped when ship 2 is the saved selection.
			if (PlayerPrefs.GetInt ("selectedSpaceship") == 2) {
				//activate equipped
				equipped.SetActive (true);
				//deactivate button
				equip.SetActive (false);
			} else {
				equipped.SetActive (false);
			}
		} else if (index == 3) {
			//spaceshipLevel3
			checkDamage ();
			// Ship 3 follows the same state table, keyed by "purchased3" and
			// "spaceshipWeaponLevel3".
			if (PlayerPrefs.GetInt ("purchased3") == 0) {
				purchase.SetActive (true);
				equip.SetActive (false);

				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);
				levelText.enabled = false;
				DamageText.enabled = false;
			} else if (PlayerPrefs.GetInt ("purchased3") == 1 && PlayerPrefs.GetInt ("spaceshipWeaponLevel3") < 6) {
				// Owned below level 6: upgrade controls are shown, and the price image set by
				// changeText() is hidden.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (true);

				//upgradeCostImage
				upgradeCostImage.SetActive (true);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (true);
				levelText.enabled = true;
				DamageText.enabled = true;
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel3") ==6){
				// At level 6 only equip remains among the action buttons.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);
			}
			// Hides MAX for any ship 3 level below 6.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") < 6) {
				maxLevel.SetActive (false);
			}

			// Equipped replaces equip only when "selectedSpaceship" is 3.
			if (PlayerPrefs.GetInt ("selectedSpaceship") == 3) {
				//activate equipped
				equipped.SetActive (true);
				//deactivate button
				equip.SetActive (false);
			} else {
				equipped.SetActive (false);
			}
		} else if (index == 4) {
			//spaceshipLevel4
			checkDamage ();
			// Ship 4 uses the same states, keyed by "purchased4" and "spaceshipWeaponLevel4".
			if (PlayerPrefs.GetInt ("purchased4") == 0) {
				purchase.SetActive (true);
				equip.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);
				levelText.enabled = false;
				DamageText.enabled = false;
			} else if (PlayerPrefs.GetInt ("purchased4") == 1 && PlayerPrefs.GetInt ("spaceshipWeaponLevel4") < 6) {
				// Owned below level 6: upgrade controls are visible.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (true);

				//upgradeCostImage
				upgradeCostImage.SetActive (true);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (true);
				levelText.enabled = true;
				DamageText.enabled = true;
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel4") ==6){
				// Level 6: upgrade controls are hidden.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);
			}
			// Hides MAX below level 6.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") < 6) {
				maxLevel.SetActive (false);
			}

			// Equipped is shown when ship 4 is the saved selection.
			if (PlayerPrefs.GetInt ("selectedSpaceship") == 4) {
				//activate equipped
				equipped.SetActive (true);
				//deactivate button
				equip.SetActive (false);
			} else {
				equipped.SetActive (false);
			}
		} else if (index == 5) {
			//spaceshipLevel5
			checkDamage ();
			// Ship 5 uses the same states, keyed by "purchased5" and "spaceshipWeaponLevel5".
			if (PlayerPrefs.GetInt ("purchased5") == 0) {
				purchase.SetActive (true);
				equip.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);
				levelText.enabled = false;
				DamageText.enabled = false;
			} else if (PlayerPrefs.GetInt ("purchased5") == 1 && PlayerPrefs.GetInt ("spaceshipWeaponLevel5") < 6) {
				// Owned below level 6: upgrade controls are visible.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (true);

				//upgradeCostImage
				upgradeCostImage.SetActive (true);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (true);
				levelText.enabled = true;
				DamageText.enabled = true;
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel5") ==6){
				// Level 6: upgrade controls are hidden.
				purchase.SetActive (false);
				equip.SetActive (true);
				costImage.SetActive (false);
				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = true;

				//coin text active
				coinText.SetActive (false);
			}
			// Hides MAX below level 6.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") < 6) {
				maxLevel.SetActive (false);
			}

			// Equipped is shown when ship 5 is the saved selection.
			if (PlayerPrefs.GetInt ("selectedSpaceship") == 5) {
				//activate equipped
				equipped.SetActive (true);
				//deactivate button
				equip.SetActive (false);
			} else {
				equipped.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Saves the shown ship as the selection; this stores the index only and does not check
	/// "purchasedN".
	/// </summary>
	public void equipShip() {
		// The saved value is the child position in characterList, so reordering the shop's
		// children changes which ship a saved selection points at.
		PlayerPrefs.SetInt ("selectedSpaceship", index);
		// check() then turns on equipped for this index and hides equip again.
		equip.SetActive (false);
		// Refreshes buttons so equipped appears for the new selection and other ships show equip
		// again when browsed.
		check ();
	}



	//purchase ships
	public void purchaseShip() {
		// Only ships 1 to 5 can be bought; at index 0 no branch runs and the method just refreshes
		// the texts and buttons at the end.
		if (index == 1) {
			// check() only changes visibility, so intCost still holds the price set by
			// changeText() for this ship.
			check ();
			// Charges the intCost cached by changeText(). Example: with 250 coins on ship 2 (price
			// 200), coins become 50 and "purchased2" becomes 1.
			if (PlayerPrefs.GetInt ("coin") >= intCost) {
				// Re-reads the saved coins instead of trusting the coin field, which is only a
				// scratch value for this subtraction.
				coin = PlayerPrefs.GetInt ("coin");
				coin -= intCost;
				PlayerPrefs.SetInt ("coin", coin);
				// Marks the ship bought; from now on check() shows equip and the upgrade controls
				// instead of purchase.
				PlayerPrefs.SetInt ("purchased1", 1);
				// Switches the buttons at once; check() at the end sets the same state again from
				// PlayerPrefs.
				purchase.SetActive (false);
				equip.SetActive (true);
				// spaceshipOwned starts from the saved spaceshipAchievement and counts on from there.
				spaceshipOwned++;
				PlayerPrefs.SetInt ("spaceshipAchievement", spaceshipOwned);
			} else {
				// Too few coins: returns before the final refresh, so nothing is saved and the
				// buttons stay as they were.
				return;
			}
		} else if (index == 2) {
			check ();
			// Same purchase steps for ship 2, using the intCost set when ship 2 was shown.
			if (PlayerPrefs.GetInt ("coin") >= intCost) {
				coin = PlayerPrefs.GetInt ("coin");
				coin -= intCost;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.SetInt ("purchased2", 1);
				purchase.SetActive (false);
				equip.SetActive (true);
				spaceshipOwned++;
				PlayerPrefs.SetInt ("spaceshipAchievement", spaceshipOwned);
			} else {
				return;
			}
		} else if (index == 3) {
			check ();
			// Same purchase steps for ship 3.
			if (PlayerPrefs.GetInt ("coin") >= intCost) {
				coin = PlayerPrefs.GetInt ("coin");
				coin -= intCost;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.SetInt ("purchased3", 1);
				purchase.SetActive (false);
				equip.SetActive (true);
				spaceshipOwned++;
				PlayerPrefs.SetInt ("spaceshipAchievement", spaceshipOwned);
			} else {
				return;
			}
		} else if (index == 4) {
			check ();
			// Same purchase steps for ship 4.
			if (PlayerPrefs.GetInt ("coin") >= intCost) {
				coin = PlayerPrefs.GetInt ("coin");
				coin -= intCost;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.SetInt ("purchased4", 1);
				purchase.SetActive (false);
				equip.SetActive (true);
				spaceshipOwned++;
				PlayerPrefs.SetInt ("spaceshipAchievement", spaceshipOwned);
			} else {
				return;
			}
		} else if (index == 5) {
			check ();
			// Same purchase steps for ship 5; with price 500, a player holding 499 coins takes the
			// return below.
			if (PlayerPrefs.GetInt ("coin") >= intCost) {
				coin = PlayerPrefs.GetInt ("coin");
				coin -= intCost;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.SetInt ("purchased5", 1);
				purchase.SetActive (false);
				equip.SetActive (true);
				spaceshipOwned++;
				PlayerPrefs.SetInt ("spaceshipAchievement", spaceshipOwned);
			} else {
				return;
			}
		}
		// Recomputes the upgrade cost for the newly owned ship so the upgrade button charges the
		// right amount.
		upgradeTextCost ();
		// Runs check() again now that "purchasedN" is 1, so it shows equip and the upgrade
		// controls and hides purchase and the price image.
		check ();
	}

	//a function to change the value of the cost text
	private void changeText() {
	//if index is 0
		if (index == 0) {
			//disable costimage
			costImage.SetActive (false);
		}
		else if(index == 1) {
			// Prices rise by 100 per ship: ship 1 costs 100, up to ship 5 at 500.
			cost.text = "100";
			// Shown for every ship 1 to 5 whether bought or not; check() hides it again for owned
			// ships.
			costImage.SetActive (true);
			// intCost is parsed from the same string that is displayed, so the charged price
			// always matches the shown one.
			intCost = int.Parse(cost.text);
		}
		else if(index == 2) {
			// Ship 2 costs 200.
			cost.text = "200";
			costImage.SetActive (true);
			intCost = int.Parse(cost.text);
		}
		else if(index == 3) {
			// Ship 3 costs 300.
			cost.text = "300";
			costImage.SetActive (true);
			intCost = int.Parse(cost.text);
		}
		else if(index == 4) {
			// Ship 4 costs 400.
			cost.text = "400";
			costImage.SetActive (true);
			intCost = int.Parse(cost.text);
		}
		else if(index == 5) {
			// Ship 5 costs 500.
			cost.text = "500";
			costImage.SetActive (true);
			intCost = int.Parse(cost.text);
		}
	}

	//function upgrade textCost
	private void upgradeTextCost() {
		//if index is equal to 0
		if (index == 0) {
			// Refreshes damage and level text so they match the level that picks the cost below.
			checkDamage ();
			//if spaceshipWeaponLevel0 is equal to 0
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 0) {
				//upgradeCostText
				upgradeCostText.text = "100";
				// Upgrade prices by current level: levels 0 to 4 cost 100, 200, 300, 400, 500, and
				// level 5 costs 1000 to reach level 6.
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 1) {
				//upgradeCostText
				upgradeCostText.text = "200";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 2) {
				//upgradeCostText
				upgradeCostText.text = "300";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 3) {
				//upgradeCostText
				upgradeCostText.text = "400";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 4) {
				//upgradeCostText
				upgradeCostText.text = "500";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 5) {
				//upgradeCostText
				upgradeCostText.text = "1000";
				// The last step costs 1000; at level 6 upgradeValue keeps this value, but
				// upgradeWeaponButton has no branch for level 6.
				upgradeValue = int.Parse (upgradeCostText.text);
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel0") == 6){
				//max level set active
				maxLevel.SetActive(true);
				// At level 6 the upgrade controls are hidden and MAX shows; ship 0 also hides the
				// price image and coin text here.
				upgradeButton.SetActive (false);
				costImage.SetActive (false);

				//upgradeButton
				upgradeButton.SetActive (false);

				//upgradeCostImage
				upgradeCostImage.SetActive (false);

				//upgradeCostText
				upgradeCostText.enabled = false;

				//coin text active
				coinText.SetActive (false);
			}
		} else if(index == 1) {
			// Ship 1 uses the same cost table, keyed by its own level.
			checkDamage ();
			//if spaceshipWeaponLevel1 is equal to 0
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 0) {
				//upgradeCostText
				upgradeCostText.text = "100";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 1) {
				//upgradeCostText
				upgradeCostText.text = "200";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 2) {
				//upgradeCostText
				upgradeCostText.text = "300";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 3) {
				//upgradeCostText
				upgradeCostText.text = "400";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 4) {
				//upgradeCostText
				upgradeCostText.text = "500";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 5) {
				//upgradeCostText
				upgradeCostText.text = "1000";
				upgradeValue = int.Parse (upgradeCostText.text);
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel1") == 6){
				//max level set active
				maxLevel.SetActive(true);
				// Max level for ship 1; its coin text is hidden by check() instead of here.
				upgradeButton.SetActive (false);
				upgradeCostImage.SetActive (false);
				upgradeCostText.enabled = false;
			}
		}else if(index == 2) {
			// Ship 2 uses the same cost table.
			checkDamage ();
			//if spaceshipWeaponLevel2 is equal to 0
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 0) {
				//upgradeCostText
				upgradeCostText.text = "100";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 1) {
				//upgradeCostText
				upgradeCostText.text = "200";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 2) {
				//upgradeCostText
				upgradeCostText.text = "300";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 3) {
				//upgradeCostText
				upgradeCostText.text = "400";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 4) {
				//upgradeCostText
				upgradeCostText.text = "500";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 5) {
				//upgradeCostText
				upgradeCostText.text = "1000";
				upgradeValue = int.Parse (upgradeCostText.text);
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel2") == 6){
				//max level set active
				maxLevel.SetActive(true);
				// Max level for ship 2 hides the upgrade button and cost.
				upgradeButton.SetActive (false);
				upgradeCostImage.SetActive (false);
				upgradeCostText.enabled = false;
			}
		}else if(index == 3) {
			// Ship 3 uses the same cost table.
			checkDamage ();
			//if spaceshipWeaponLevel3 is equal to 0
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 0) {
				//upgradeCostText
				upgradeCostText.text = "100";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 1) {
				//upgradeCostText
				upgradeCostText.text = "200";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 2) {
				//upgradeCostText
				upgradeCostText.text = "300";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 3) {
				//upgradeCostText
				upgradeCostText.text = "400";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 4) {
				//upgradeCostText
				upgradeCostText.text = "500";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 5) {
				//upgradeCostText
				upgradeCostText.text = "1000";
				upgradeValue = int.Parse (upgradeCostText.text);
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel3") == 6){
				//max level set active
				maxLevel.SetActive(true);
				// Max level for ship 3 hides the upgrade button and cost.
				upgradeButton.SetActive (false);
				upgradeCostImage.SetActive (false);
				upgradeCostText.enabled = false;
			}
		}else if(index == 4) {
			// Ship 4 uses the same cost table.
			checkDamage ();
			//if spaceshipWeaponLevel4 is equal to 0
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 0) {
				//upgradeCostText
				upgradeCostText.text = "100";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 1) {
				//upgradeCostText
				upgradeCostText.text = "200";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 2) {
				//upgradeCostText
				upgradeCostText.text = "300";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 3) {
				//upgradeCostText
				upgradeCostText.text = "400";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 4) {
				//upgradeCostText
				upgradeCostText.text = "500";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 5) {
				//upgradeCostText
				upgradeCostText.text = "1000";
				upgradeValue = int.Parse (upgradeCostText.text);
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel4") == 6){
				//max level set active
				maxLevel.SetActive(true);
				// Max level for ship 4 hides the upgrade button and cost.
				upgradeButton.SetActive (false);
				upgradeCostImage.SetActive (false);
				upgradeCostText.enabled = false;
			}
		}else if(index == 5) {
			// Ship 5 uses the same cost table.
			checkDamage ();
			//if spaceshipWeaponLevel5 is equal to 0
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 0) {
				//upgradeCostText
				upgradeCostText.text = "100";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 1) {
				//upgradeCostText
				upgradeCostText.text = "200";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 2) {
				//upgradeCostText
				upgradeCostText.text = "300";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 3) {
				//upgradeCostText
				upgradeCostText.text = "400";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 4) {
				//upgradeCostText
				upgradeCostText.text = "500";
				upgradeValue = int.Parse (upgradeCostText.text);
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 5) {
				//upgradeCostText
				upgradeCostText.text = "1000";
				upgradeValue = int.Parse (upgradeCostText.text);
			}else if(PlayerPrefs.GetInt("spaceshipWeaponLevel5") == 6){
				//max level set active
				maxLevel.SetActive(true);
				// Max level for ship 5 hides the upgrade button and cost.
				upgradeButton.SetActive (false);
				upgradeCostImage.SetActive (false);
				upgradeCostText.enabled = false;
			}
		}
	}




	//upgrade weapon button
	public void upgradeWeaponButton() {
		// Refreshes damage text first; the charge itself uses the upgradeValue cached by the last
		// upgradeTextCost() call for this ship.
		checkDamage ();
		if (index == 0) {
			// Each press raises the level by exactly one. Example: at level 2 with 350 coins,
			// upgradeValue is 300, so 50 coins remain, the level becomes 3, and upgradeTextCost()
			// sets the next price to 400.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 0) {
				// The first step also needs the separate key "spaceship0WeaponLevel" to read 0,
				// which is what GetInt returns when it was never saved.
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue && PlayerPrefs.GetInt ("spaceship0WeaponLevel") == 0) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel0", 1);
					// Moves the cached cost to the next level's price and shows MAX once level 6
					// is reached.
					upgradeTextCost ();
				} else {
					// Short of coins at level 0: nothing changes.
					return;
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 1) {
				// The later steps have no else, so a short balance simply leaves coins and level
				// unchanged.
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel0", 2);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 2) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel0", 3);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 3) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel0", 4);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 4) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel0", 5);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 5) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel0", 6);
					// Level 6 has no branch here, so presses at max level do nothing even if the
					// button were visible.
					upgradeTextCost ();
				}
			}
		}else if(index == 1) {
			// Ship 1 levels up the same way; its first step uses the same extra key as ship 0.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 0) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue && PlayerPrefs.GetInt ("spaceship0WeaponLevel") == 0) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel1", 1);
					upgradeTextCost ();
				} else {
					return;
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 1) {
				// Levels 1 to 5 only compare coins against upgradeValue.
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel1", 2);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 2) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel1", 3);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 3) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel1", 4);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 4) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel1", 5);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 5) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel1", 6);
					upgradeTextCost ();
				}
			}
		}else if(index == 2) {
			// Ship 2 levels up the same way.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 0) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue && PlayerPrefs.GetInt ("spaceship0WeaponLevel") == 0) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel2", 1);
					upgradeTextCost ();
				} else {
					return;
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 1) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel2", 2);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 2) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel2", 3);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 3) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel2", 4);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 4) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel2", 5);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 5) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel2", 6);
					upgradeTextCost ();
				}
			}
		}else if(index == 3) {
			// Ship 3 levels up the same way.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 0) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue && PlayerPrefs.GetInt ("spaceship0WeaponLevel") == 0) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel3", 1);
					upgradeTextCost ();
				} else {
					return;
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 1) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel3", 2);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 2) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel3", 3);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 3) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel3", 4);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 4) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel3", 5);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 5) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel3", 6);
					upgradeTextCost ();
				}
			}
		}else if(index == 4) {
			// Ship 4 levels up the same way.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 0) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue && PlayerPrefs.GetInt ("spaceship0WeaponLevel") == 0) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel4", 1);
					upgradeTextCost ();
				} else {
					return;
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 1) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel4", 2);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 2) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel4", 3);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 3) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel4", 4);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 4) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel4", 5);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 5) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel4", 6);
					upgradeTextCost ();
				}
			}
		}else if(index == 5) {
			// Ship 5 levels up the same way.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 0) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue && PlayerPrefs.GetInt ("spaceship0WeaponLevel") == 0) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel5", 1);
					upgradeTextCost ();
				} else {
					return;
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 1) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel5", 2);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 2) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel5", 3);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 3) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel5", 4);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 4) {
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel5", 5);
					upgradeTextCost ();
				}
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 5) {
				// Final step to level 6 for ship 5, charging the cached 1000.
				if (PlayerPrefs.GetInt ("coin") >= upgradeValue) {
					coin = PlayerPrefs.GetInt ("coin");
					coin -= upgradeValue;
					PlayerPrefs.SetInt ("coin", coin);
					PlayerPrefs.SetInt ("spaceshipWeaponLevel5", 6);
					upgradeTextCost ();
				}
			}
		}
	}

	//update coin text
	public void Update() {
		// Rewrites the coin label every frame from PlayerPrefs, so purchases and upgrades show up
		// without an explicit refresh call.
		coins.text = string.Empty+PlayerPrefs.GetInt("coin");
	}

	/// <summary>
	/// Disabling the Canvas component stops it drawing while its objects stay active; the
	/// spaceships object is hidden outright.
	/// </summary>
	public void weaponUpgrade() {
		shop.enabled = false;
		spaceships.SetActive (false);
	}

	/// <summary>
	/// Reverses weaponUpgrade(), drawing the shop canvas and showing the ships again.
	/// </summary>
	public void rocketShips() {
		shop.enabled = true;
		spaceships.SetActive (true);
	}

	/// <summary>
	/// Maps the current ship's weapon level to a damage value and writes the damage and level
	/// labels; the value is used only for display here.
	/// </summary>
	void checkDamage() {
		//index 0
		if (index == 0) {
			// Ship 0 damage by level 0 to 5: 10, 20, 40, 70, 110, 160.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 0) {
				damagevalue = 10;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 1) {
				damagevalue = 20;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 2) {
				damagevalue = 40;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 3) {
				damagevalue = 70;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 4) {
				damagevalue = 110;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 5) {
				damagevalue = 160;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			}
			// A separate if rather than another else-if, because it must also choose the level
			// label: MAX at 6, "level: N" otherwise.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel0") == 6) {
				// Level 6 repeats the level 5 damage, so the final upgrade to max shows no damage
				// increase.
				damagevalue = 160;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
				levelText.text = "MAX";
			} else {
				// Any other level, including one outside 0 to 6, shows its raw number; damagevalue
				// and the damage text then stay at whatever the last match set.
				levelText.text = "level: " + PlayerPrefs.GetInt ("spaceshipWeaponLevel0");
			}
		} else if (index == 1) {
			// Ship 1 damage by level: 10, 50, 120, 180, 260, 350.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 0) {
				damagevalue = 10;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 1) {
				damagevalue = 50;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 2) {
				damagevalue = 120;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 3) {
				damagevalue = 180;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 4) {
				damagevalue = 260;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 5) {
				damagevalue = 350;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			}
			// Max level keeps the level 5 damage and switches the label to MAX.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel1") == 6) {
				damagevalue = 350;
				//damage text
				DamageText.text = "Damage: " + damagevalue;
				levelText.text = "MAX";
			} else {
				levelText.text = "level: " + PlayerPrefs.GetInt ("spaceshipWeaponLevel1");
			}
		} else if (index == 2) {
			// Ship 2 damage by level: 10, 60, 130, 210, 300, 400.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 0) {
				damagevalue = 10;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 1) {
				damagevalue = 60;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 2) {
				damagevalue = 130;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 3) {
				damagevalue = 210;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 4) {
				damagevalue = 300;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 5) {
				damagevalue = 400;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			}
			// Max level keeps 400.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel2") == 6) {
				damagevalue =400;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
				levelText.text = "MAX";
			} else {
				levelText.text = "level: " + PlayerPrefs.GetInt ("spaceshipWeaponLevel2");
			}
		} else if (index == 3) {
			// Ship 3 damage by level: 10, 100, 210, 330, 460, 600.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 0) {
				damagevalue = 10;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 1) {
				damagevalue = 100;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 2) {
				damagevalue = 210;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 3) {
				damagevalue = 330;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 4) {
				damagevalue = 460;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 5) {
				damagevalue = 600;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			}
			// Max level keeps 600.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel3") == 6) {
				damagevalue = 600;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
				levelText.text = "MAX";
			} else {
				levelText.text = "level: " + PlayerPrefs.GetInt ("spaceshipWeaponLevel3");
			}
		} else if (index == 4) {
			// Ship 4 damage by level: 10, 140, 290, 450, 620, 800.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 0) {
				damagevalue = 10;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 1) {
				damagevalue = 140;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 2) {
				damagevalue = 290;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 3) {
				damagevalue = 450;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 4) {
				damagevalue = 620;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 5) {
				damagevalue = 800;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			}
			// Max level keeps 800.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel4") == 6) {
				damagevalue = 800;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
				levelText.text = "MAX";
			} else {
				levelText.text = "level: " + PlayerPrefs.GetInt ("spaceshipWeaponLevel4");
			}
		} else if (index == 5) {
			// Ship 5 damage by level: 10, 380, 770, 1170, 1580, 2000; for example, level 3 shows
			// "Damage: 1170".
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 0) {
				damagevalue = 10;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 1) {
				damagevalue = 380;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 2) {
				damagevalue = 770;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 3) {
				damagevalue = 1170;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 4) {
				damagevalue = 1580;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			} else if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 5) {
				damagevalue = 2000;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
			}
			// Max level keeps 2000.
			if (PlayerPrefs.GetInt ("spaceshipWeaponLevel5") == 6) {
				damagevalue =2000;

				//damage text
				DamageText.text = "Damage: " + damagevalue;
				levelText.text = "MAX";
			} else {
				levelText.text = "level: " + PlayerPrefs.GetInt ("spaceshipWeaponLevel5");
			}
		}
	}
}
