/*
 * Drives the ship and companion shops from seeded coins and saved keys. The toggles change which
 * item is shown, purchase spends coins only when there are enough, equip records the selection,
 * and upgrade raises the weapon level. Each result is read back from saved values and text fields.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
	[Fact]
	public void BuyEquipAndUpgradeAShip()
	{
		PlayerPrefs.SetInt("coin", 500);
		PlayerPrefs.SetInt("spaceshipAchievement", 2);
		Load("Shop");
		Shop shop = Get<Shop>("Ships");
		// Moving right from ship 0 shows Ship1, priced at 100.
		shop.toggleright();
		Assert.True(Find("Ship1").activeSelf);
		Assert.False(Find("Ship0").activeSelf);
		Assert.Equal("100", TextOf("Cost"));
		Assert.True(Find("Purchase").activeSelf);

		shop.purchaseShip();
		shop.equipShip();
		shop.upgradeWeaponButton();
		Engine.Frame();
		// 500 coins minus 100 for the ship leaves 400, and the first upgrade takes 100 more,
		// leaving 300. The achievement count rises from 2 to 3, and the next upgrade costs 200.
		Assert.Equal(300, PlayerPrefs.GetInt("coin"));
		Assert.Equal("300", TextOf("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("purchased1"));
		Assert.Equal(3, PlayerPrefs.GetInt("spaceshipAchievement"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectedSpaceship"));
		Assert.True(Find("Equipped").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("spaceshipWeaponLevel1"));
		Assert.Equal("Damage: 50", TextOf("Damage"));
		Assert.Equal("200", TextOf("UpgradeCost"));

		// weaponUpgrade hides the shop canvas and ship list, and rocketShips brings both back.
		shop.weaponUpgrade();
		Assert.False(Shown("ShopCanvas"));
		Assert.False(Find("Ships").activeSelf);
		shop.rocketShips();
		Assert.True(Shown("ShopCanvas"));
		Assert.True(Find("Ships").activeSelf);
	}

	[Fact]
	public void TooFewCoinsBuyNothing()
	{
		PlayerPrefs.SetInt("coin", 150);
		Load("Shop");
		Shop shop = Get<Shop>("Ships");
		// Moving left from ship 0 wraps to Ship5, priced at 500. With 150 coins nothing is bought
		// and the purchase button stays.
		shop.toggleLeft();
		Assert.True(Find("Ship5").activeSelf);
		Assert.Equal("500", TextOf("Cost"));
		shop.purchaseShip();
		Assert.Equal(150, PlayerPrefs.GetInt("coin"));
		Assert.Equal(0, PlayerPrefs.GetInt("purchased5"));
		Assert.True(Find("Purchase").activeSelf);
	}

	[Fact]
	public void UpgradeStopsAtLevelSix()
	{
		PlayerPrefs.SetInt("coin", 5000);
		PlayerPrefs.SetInt("spaceshipWeaponLevel0", 5);
		Load("Shop");
		Shop shop = Get<Shop>("Ships");
		// Level 5 shows an upgrade cost of 1000. Paying it takes 5000 to 4000 and reaches level 6,
		// shown as MAX. A further press spends nothing.
		Assert.Equal("1000", TextOf("UpgradeCost"));
		shop.upgradeWeaponButton();
		Assert.Equal(4000, PlayerPrefs.GetInt("coin"));
		Assert.Equal(6, PlayerPrefs.GetInt("spaceshipWeaponLevel0"));
		Assert.Equal("MAX", TextOf("Level"));
		Assert.True(Find("MaxLevel").activeSelf);
		Assert.False(Find("Upgrade").activeSelf);

		shop.upgradeWeaponButton();
		Assert.Equal(4000, PlayerPrefs.GetInt("coin"));
		Assert.Equal(6, PlayerPrefs.GetInt("spaceshipWeaponLevel0"));
	}

	[Fact]
	public void BuyEquipAndUpgradeTheDrone()
	{
		PlayerPrefs.SetInt("coin", 700);
		Load("Shop");
		Companion companion = Get<Companion>("Companions");
		companion.toggleright();
		Assert.True(Find("Companion1").activeSelf);
		Assert.Equal("500", TextOf("CompanionCost"));
		companion.purchaseCompanion();
		companion.equipCompanion();
		companion.upgradeWeaponButton();
		Engine.Frame();
		// 700 minus 500 for Companion1 leaves 200, and the first upgrade costs 100, leaving 100
		// with damage 25 at level 1.
		Assert.Equal(100, PlayerPrefs.GetInt("coin"));
		Assert.Equal("100", TextOf("CompanionCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("purchasedCompanion1"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectedCompanion"));
		Assert.True(Find("CompanionEquipped").activeSelf);
		Assert.Equal("Damage: 25", TextOf("CompanionDamage"));
		Assert.Equal("level: 1", TextOf("CompanionLevel"));
	}

	[Fact]
	public void TheDroneNeedsFiveHundredCoins()
	{
		PlayerPrefs.SetInt("coin", 499);
		Load("Shop");
		Companion companion = Get<Companion>("Companions");
		companion.toggleLeft();
		companion.purchaseCompanion();
		// 499 is one coin short of the 500 price, so coins and the purchased flag stay unchanged.
		Assert.Equal(499, PlayerPrefs.GetInt("coin"));
		Assert.Equal(0, PlayerPrefs.GetInt("purchasedCompanion1"));
		Assert.True(Find("CompanionPurchase").activeSelf);
	}
}
