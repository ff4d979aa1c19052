/*
 * Checks the Game scene's power-ups. Each test seeds stock counts in saved values before loading,
 * presses and releases buttons through the controller, and advances game time with Engine.Run. It
 * then asserts spawned copies, spawn positions, remaining stock, button states and the time scale.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PowerTests : Play
{
	[Fact]
	public void PowerUpsSpendTheirCountsAndFireFromTheirSpawnPoints()
	{
		PlayerPrefs.SetInt("bombQuantity", 2);
		PlayerPrefs.SetInt("laserQuantity", 1);
		PlayerPrefs.SetInt("missileQuantity", 1);
		Load("Game");
		PowerScript power = Get<PowerScript>("Controller");
		Assert.Equal("2", TextOf("Bombs"));

		power.bombButtonDown();
		// The bomb press goes through both the controller and the button's own pointer handler.
		Get<bombScript>("BombButton").OnPointerDown();
		power.laserButtonDown();
		power.missileButtonDown();
		Engine.Frame();
		Assert.Equal(Find("LaserSpawn").transform.position, Find("Laser(Clone)").transform.position);
		Assert.Equal(Find("MissileSpawn").transform.position, Find("Missile(Clone)").transform.position);
		Engine.Run(1.5f);
		power.bombButtonUp();
		Get<bombScript>("BombButton").OnPointerUp();
		power.laserButtonUp();
		power.missileButtonUp();
		Engine.Run(1);

		// Holding the buttons for 2.5 seconds gives two bombs, one laser and three missiles. Stock
		// still drops by one each: bombs go from 2 to 1 and lasers from 1 to 0.
		Assert.Equal(2, Count("Bomb(Clone)"));
		Assert.Equal(1, Count("Laser(Clone)"));
		Assert.Equal(3, Count("Missile(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("bombQuantity"));
		Assert.Equal("1", TextOf("Bombs"));
		Assert.True(Get<Button>("BombButton").interactable);
		Assert.Equal("0", TextOf("Lasers"));
		Assert.False(Get<Button>("LaserButton").interactable);

		FireScript fire = Get<FireScript>("FireButton");
		fire.OnPointerDown();
		Assert.True(fire.checkFire);
		fire.OnPointerUp();
		Assert.False(fire.checkFire);
	}

	[Fact]
	public void APowerUpWithNoStockStaysDisabled()
	{
		Load("Game");
		// Nothing is seeded, so every stock reads 0. Pressing spawns nothing, both buttons stay
		// disabled and the time scale stays 1.
		Get<PowerScript>("Controller").missileButtonDown();
		Get<PowerScript>("Controller").slowMobuttonDown();
		Engine.Run(1);
		Assert.Equal(0, Count("Missile(Clone)"));
		Assert.False(Get<Button>("MissileButton").interactable);
		Assert.False(Get<Button>("SlowMotionButton").interactable);
		Assert.Equal(0, PlayerPrefs.GetInt("missileQuantity"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SlowMotionEndsAfterItsDurationAndRestoresTime()
	{
		PlayerPrefs.SetInt("slowmotionQuantity", 2);
		Load("Game");
		// A full pause and resume runs first, so slow motion is checked after a pause cycle.
		Get<PauseScript>("Pause").Pause();
		Engine.Run(1);
		Get<PauseScript>("Pause").Pause();
		PowerScript power = Get<PowerScript>("Controller");
		power.slowMobuttonDown();
		Engine.Frame();
		power.slowMobuttonUp();
		// The fixed step is scaled as well: 0.02 × 0.03 = 0.0006.
		Assert.Equal(0.03f, Time.timeScale, 3);
		Assert.Equal(0.0006f, Time.fixedDeltaTime, 5);

		// A press while slow motion is active spends no stock: 2 drops to 1 once and stays there.
		power.slowMobuttonDown();
		Assert.Equal(1, PlayerPrefs.GetInt("slowmotionQuantity"));

		// Slow motion still holds after 4.9 seconds but is over by 5.1, when both values are back
		// at 1 and 0.02.
		Engine.Run(4.9f);
		Assert.Equal(0.03f, Time.timeScale, 3);
		Engine.Run(0.2f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime, 5);
	}

	[Fact]
	public void BombBlastHitsWhatIsInItsRadiusOnly()
	{
		Load("Game");
		GameObject bomb = Object.Instantiate(Get<PowerScript>("Controller").bomb, Vector3.zero, Quaternion.identity);
		bomb.GetComponent<Done_Mover>().speed = 0;
		// The bomb is held at the origin for 2.9 seconds before the targets are placed. The blast
		// lands by 3.0 seconds. The asteroid (distance 0) and enemy (about 2.83) are destroyed,
		// giving 11 points and two coins. The boss at 3 drops to 1900 hitpoints. The drone at 6 is
		// untouched.
		Engine.Run(2.9f);
		Place("Asteroid", 0, 0);
		Place("Enemy", 2, 2);
		Place("Boss", -3, 0);
		Place("Drone", 0, 6);
		Engine.Frame();
		Assert.NotNull(Find("Asteroid"));

		Engine.Run(0.1f);
		Assert.Null(Find("Asteroid"));
		Assert.Null(Find("Enemy"));
		Assert.Equal(1 + 10, Score());
		Assert.Equal(2, Count("Coin(Clone)"));
		Assert.Equal("1900", TextOf("BossHitpoints"));
		Assert.NotNull(Find("Drone"));
		Assert.Equal(1f, Bar("DroneHealth"));
		Assert.Null(Find("Bomb(Clone)"));
	}
}
