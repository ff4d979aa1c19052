/*
 * Drives a companion selection screen. Each child of this object is one companion, and only the
 * child at index is active. The left and right buttons move index with wraparound, then refresh
 * the cost label, the upgrade price and the button states. Purchase state, each companion's level
 * from 0 to 6, the equipped choice and the coin balance all live in PlayerPrefs, so every refresh
 * rereads them instead of keeping its own copy. changeText and upgradeTextCost cache prices in
 * intCost and upgradeValue, and these must be refreshed for the current index before
 * purchaseCompanion or upgradeWeaponButton reads them. Only indices 0 and 1 have branches; for
 * other indices the buttons and labels stay as they were.
 */
using UnityEngine;
using UnityEngine.UI;


public class Companion : MonoBehaviour
{

    /// <summary>
    /// Companions in child order, filled once in Start. Every button handler indexes it through
    /// index, so Start must run before any of them.
    /// </summary>
    private GameObject[] characterList;
    /// <summary>
    /// Position of the companion on screen in characterList, kept within 0 to Length - 1 by the
    /// toggle methods. It also picks which PlayerPrefs keys are read, companionLevel0 or
    /// companionLevel1.
    /// </summary>
    private int index;
    public Text DamageText;
    public Text levelText;
    public Text coins;
    public Text cost;
    /// <summary>
    /// Button objects that check shows or hides, depending on whether the current companion is
    /// bought and whether it is the one stored in selectedCompanion.
    /// </summary>
    public GameObject purchase;
    public GameObject equip;
    public GameObject equipped;
    public GameObject costImage;

    //UPGRADE TEXT
    public Text upgradeCostText;
    public GameObject coinText;
    public GameObject upgradeButton;
    public GameObject upgradeCostImage;
    /// <summary>
    /// Only upgradeTextCost shows this, and only at level 6. Start hides it, and check hides it for
    /// levels below 6.
    /// </summary>
    public GameObject maxLevel;

    public GameObject none;

    /// <summary>
    /// Damage for the current companion's level. Only checkDamage sets it, and it is used only to
    /// build the damage label.
    /// </summary>
    private int damagevalue;

    public GameObject spaceships;

    /// <summary>
    /// Purchase price of the companion on screen, parsed from the cost label in changeText. It
    /// stays 0 until index 1 has been shown once.
    /// </summary>
    private int intCost;
    /// <summary>
    /// Price of the next upgrade for the current companion, cached by upgradeTextCost. At level 6
    /// it is not reassigned, so it keeps the last price computed.
    /// </summary>
    private int upgradeValue;
    /// <summary>
    /// Scratch copy of the PlayerPrefs coin balance, used while a price is subtracted before the
    /// result is written back.
    /// </summary>
    private int coin;



    /// <summary>
    /// check runs here before characterList is filled, which works because check only reads index
    /// and PlayerPrefs and never touches the array.
    /// </summary>
    private void Start()
    {
        //ALL OFF
        purchase.SetActive(false);
        equip.SetActive(false);
        equipped.SetActive(false);
        maxLevel.SetActive(false);
        check();
        //to know how many childs we have
        characterList = new GameObject[transform.childCount];

        //fill array with characters
        for (int i = 0; i < transform.childCount; i++)
        {
            characterList[i] = transform.GetChild(i).gameObject;
        }

        //toggle off our characters
        foreach (GameObject go in characterList)
        {
            // Every child is turned off so that only the one at index ends up visible.
            go.SetActive(false);
        }

        //toggle on the first character chose
        if (characterList[index])
        {
            // index is still 0 here because int fields start at 0, so the first child is the one
            // shown.
            characterList[index].SetActive(true);
        }
        // Fills the purchase price and the upgrade price for the first companion, so intCost and
        // upgradeValue are ready before any button press.
        changeText();
        upgradeTextCost();
    }

    // BUTTON TOGGLE SKIN LEFT
    public void toggleLeft()
    {
        //toggle off current
        characterList[index].SetActive(false);

        // Step back and wrap around: with two children, index 0 becomes -1 and then 1.
        index--;
        if (index < 0)
        {
            index = characterList.Length - 1;
        }

        characterList[index].SetActive(true);
        // Recomputes upgradeValue for the new index. Without this, an upgrade press would charge
        // the previous companion's price.
        upgradeTextCost();
        changeText();
        check();
    }

    //BUTTON TOGGLE SKIN RIGHT
    public void toggleright()
    {
        //toggle off current
        characterList[index].SetActive(false);

        // Step forward and wrap around: with two children, index 1 becomes 2, which equals Length,
        // so it returns to 0.
        index++;
        if (index == characterList.Length)
        {
            index = 0;
        }

        characterList[index].SetActive(true);
        upgradeTextCost();
        changeText();
        check();
    }


    //CHECK COMPANION
    public void check()
    {
        // Companion 0 needs no purchase, so the buy button is always hidden and its level and
        // damage labels are always shown.
        if (index == 0)
        {
            levelText.enabled = true;
            DamageText.enabled = true;
            checkDamage();
            purchase.SetActive(false);
            // PlayerPrefs.GetInt returns 0 for a key that was never written, so a fresh save
            // starts companion 0 at level 0. At level 6 this block is skipped, which keeps the
            // max-level state set by upgradeTextCost.
            if (PlayerPrefs.GetInt("companionLevel0") < 6)
            {
                equip.SetActive(true);
                upgradeButton.SetActive(true);
                upgradeCostImage.SetActive(true);
                upgradeCostText.enabled = true;
                coinText.SetActive(true);
                maxLevel.SetActive(false);
            }


            // A missing selectedCompanion key also reads as 0, so companion 0 counts as equipped
            // until equipCompanion stores another index.
            if (PlayerPrefs.GetInt("selectedCompanion") == 0)
            {
                equipped.SetActive(true);
                equip.SetActive(false);
            }
            else
            {
                equip.SetActive(true);
                equipped.SetActive(false);
                costImage.SetActive(false);
            }
        }
        else if (index == 1)
        {
            checkDamage();
            // Three states are handled: not bought (0, also the value of a missing key), bought
            // and below level 6, and level 6. This code only ever writes 1 to purchasedCompanion1.
            if (PlayerPrefs.GetInt("purchasedCompanion1") == 0)
            {
                //drone
                purchase.SetActive(true);
                equip.SetActive(false);
                upgradeButton.SetActive(false);
                upgradeCostImage.SetActive(false);
                upgradeCostText.enabled = true;
                coinText.SetActive(false);
                levelText.enabled = false;
                DamageText.enabled = false;


            }
            else if (PlayerPrefs.GetInt("purchasedCompanion1") == 1 && PlayerPrefs.GetInt("companionLevel1") < 6)
            {
                //drone
                purchase.SetActive(false);
                equip.SetActive(true);
                costImage.SetActive(false);
                upgradeButton.SetActive(true);
                upgradeCostImage.SetActive(true);
                upgradeCostText.enabled = true;
                coinText.SetActive(true);
                levelText.enabled = true;
                DamageText.enabled = true;
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 6)
            {
                //drone
                purchase.SetActive(false);
                equip.SetActive(true);
                costImage.SetActive(false);
                upgradeButton.SetActive(false);
                upgradeCostImage.SetActive(false);
                upgradeCostText.enabled = true;
                coinText.SetActive(false);
            }
            if (PlayerPrefs.GetInt("companionLevel1") < 6)
            {
                // check never shows maxLevel. It only clears it here, which removes the badge left
                // over when arriving from a maxed companion.
                maxLevel.SetActive(false);
            }

            if (PlayerPrefs.GetInt("selectedCompanion") == 1)
            {
                equipped.SetActive(true);
                equip.SetActive(false);
            }
            else
            {
                equipped.SetActive(false);
            }
        }
    }

    //EQUIP BUTTON 
    public void equipCompanion()
    {
        // Stores the on-screen index as the equipped companion. check then swaps the equip button
        // for the equipped marker.
        PlayerPrefs.SetInt("selectedCompanion", index);
        equip.SetActive(false);
        check();
    }

    //PURCHASE COMPANION
    public void purchaseCompanion()
    {
        // Only companion 1 can be bought. For any other index this method just refreshes the
        // upgrade price and the buttons.
        if (index == 1)
        {
            check();
            // Example: with 700 coins and intCost 500, the balance becomes 200 and
            // purchasedCompanion1 becomes 1. With 400 coins, nothing is written.
            if (PlayerPrefs.GetInt("coin") < intCost)
            {
                return;
            }
            else if (PlayerPrefs.GetInt("coin") >= intCost)
            {
                coin = PlayerPrefs.GetInt("coin");
                coin -= intCost;
                PlayerPrefs.SetInt("coin", coin);
                PlayerPrefs.SetInt("purchasedCompanion1", 1);
                purchase.SetActive(false);
                equip.SetActive(true);
            }
        }
        // Refreshing afterwards lets check move companion 1 from the buy state to the bought state
        // and loads its first upgrade price.
        upgradeTextCost();
        check();

    }

    //CHANGE TEXT OF COST
    private void changeText()
    {
        if (index == 0)
        {
            costImage.SetActive(false);
        }
        else if (index == 1)
        {
            // The price is written to the label first and then parsed back, so intCost always
            // matches the displayed text.
            cost.text = "500";
            costImage.SetActive(true);
            intCost = int.Parse(cost.text);
        }
    }


    //COST OF UPGRADE
    void upgradeTextCost()
    {
        // Both companions share one price table for the next level: 100 at level 0, then 200, 300,
        // 400, 500, and 1000 at level 5. For example, at level 3 the label reads 400 and
        // upgradeValue becomes 400. Level 6 has no price; it shows maxLevel and hides the upgrade
        // controls instead.
        if (index == 0)
        {
            // checkDamage runs first so the level and damage labels follow every price refresh,
            // including the one after an upgrade.
            checkDamage();
            if (PlayerPrefs.GetInt("companionLevel0") == 0)
            {
                upgradeCostText.text = "100";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 1)
            {
                upgradeCostText.text = "200";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 2)
            {
                upgradeCostText.text = "300";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 3)
            {
                upgradeCostText.text = "400";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 4)
            {
                upgradeCostText.text = "500";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 5)
            {
                upgradeCostText.text = "1000";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 6)
            {
                maxLevel.SetActive(true);
                upgradeButton.SetActive(false);
                costImage.SetActive(false);
                upgradeButton.SetActive(false);
                upgradeCostImage.SetActive(false);
                upgradeCostText.enabled = false;
                coinText.SetActive(false);
            }



        }
        else if (index == 1)
        {
            checkDamage();
            if (PlayerPrefs.GetInt("companionLevel1") == 0)
            {
                upgradeCostText.text = "100";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 1)
            {
                upgradeCostText.text = "200";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 2)
            {
                upgradeCostText.text = "300";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 3)
            {
                upgradeCostText.text = "400";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 4)
            {
                upgradeCostText.text = "500";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 5)
            {
                upgradeCostText.text = "1000";
                upgradeValue = int.Parse(upgradeCostText.text);
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 6)
            {
                maxLevel.SetActive(true);
                upgradeButton.SetActive(false);
                upgradeCostImage.SetActive(false);
                upgradeCostText.enabled = false;
                coinText.SetActive(false);
                Debug.Log("pasok");
            }
        }
    }

    //UPGRADE WEAPONS BUTTON
    public void upgradeWeaponButton()
    {
        // Each press raises the current companion by at most one level. The level read picks one
        // branch, coins must cover upgradeValue, the price is subtracted, level + 1 is written,
        // and upgradeTextCost loads the next price. Example: at level 3 with 450 coins, paying 400
        // leaves 50 coins, level 4, and a next price of 500. At level 6 no branch matches and
        // nothing changes.
        if (index == 0)
        {
            if (PlayerPrefs.GetInt("companionLevel0") == 0)
            {
                // The level test here repeats the outer one, so only the coin test decides. When
                // coins fall short, the method returns without writing anything.
                if (PlayerPrefs.GetInt("coin") >= upgradeValue && PlayerPrefs.GetInt("companionLevel0") == 0)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel0", 1);
                    upgradeTextCost();
                }
                else
                {
                    return;
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 1)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel0", 2);
                    upgradeTextCost();
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 2)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel0", 3);
                    upgradeTextCost();
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 3)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel0", 4);
                    upgradeTextCost();
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 4)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel0", 5);
                    upgradeTextCost();
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 5)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel0", 6);
                    upgradeTextCost();
                }

            }
        }
        else if (index == 1)
        {
            // Same steps as companion 0 but using companionLevel1. The price table is shared; only
            // the damage table in checkDamage differs.
            if (PlayerPrefs.GetInt("companionLevel1") == 0)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue && PlayerPrefs.GetInt("companionLevel1") == 0)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel1", 1);
                    upgradeTextCost();
                }
                else
                {
                    return;
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 1)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel1", 2);
                    upgradeTextCost();
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 2)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel1", 3);
                    upgradeTextCost();
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 3)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel1", 4);
                    upgradeTextCost();
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 4)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel1", 5);
                    upgradeTextCost();
                }
            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 5)
            {
                if (PlayerPrefs.GetInt("coin") >= upgradeValue)
                {
                    coin = PlayerPrefs.GetInt("coin");
                    coin -= upgradeValue;
                    PlayerPrefs.SetInt("coin", coin);
                    PlayerPrefs.SetInt("companionLevel1", 6);
                    upgradeTextCost();
                }

            }
        }

    }

    //SHOW COINS
    public void Update()
    {
        // Rebuilt every frame from PlayerPrefs, so purchases and upgrades show the new balance
        // without any explicit refresh.
        coins.text = "" + PlayerPrefs.GetInt("coin");
    }


    //BUTTON FOR UPGRADE
    public void weaponUpgrade()
    {
        // Hides the spaceships object; rocketShips below shows it again.
        spaceships.SetActive(false);
    }
    public void rocketShips()
    {
        spaceships.SetActive(true);
    }

    //CHECK THE DAMAGE VALUE
    void checkDamage()
    {
        // Writes the damage label from a per-companion table, then the level label. Companion 0
        // deals 5, 10, 20, 35, 55 and 80 at levels 0 to 5; companion 1 deals 5, 25, 50, 80, 115
        // and 155. Level 6 repeats the level-5 damage and shows MAX instead of a number. A level
        // outside 0 to 6 leaves the damage label unchanged, while the level label still shows the
        // number.
        if (index == 0)
        {
            if (PlayerPrefs.GetInt("companionLevel0") == 0)
            {
                damagevalue = 5;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 1)
            {
                damagevalue = 10;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 2)
            {
                damagevalue = 20;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 3)
            {
                damagevalue = 35;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 4)
            {
                damagevalue = 55;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel0") == 5)
            {
                damagevalue = 80;
                DamageText.text = "Damage: " + damagevalue;

            }
            // This is a separate if, not part of the chain above, so the level label is set for
            // every level and not only for the maxed one.
            if (PlayerPrefs.GetInt("companionLevel0") == 6)
            {
                damagevalue = 80;
                DamageText.text = "Damage: " + damagevalue;
                levelText.text = "MAX";
            }
            else
            {
                levelText.text = "level: " + PlayerPrefs.GetInt("companionLevel0");
            }
        }
        else if (index == 1)
        {
            if (PlayerPrefs.GetInt("companionLevel1") == 0)
            {
                damagevalue = 5;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 1)
            {
                damagevalue = 25;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 2)
            {
                damagevalue = 50;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 3)
            {
                damagevalue = 80;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 4)
            {
                damagevalue = 115;
                DamageText.text = "Damage: " + damagevalue;

            }
            else if (PlayerPrefs.GetInt("companionLevel1") == 5)
            {
                damagevalue = 155;
                DamageText.text = "Damage: " + damagevalue;

            }
            if (PlayerPrefs.GetInt("companionLevel1") == 6)
            {
                damagevalue = 155;
                DamageText.text = "Damage: " + damagevalue;
                levelText.text = "MAX";
            }
            else
            {
                levelText.text = "level: " + PlayerPrefs.GetInt("companionLevel1");
            }
        }
    }
}
