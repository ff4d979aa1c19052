/*
 * Plays the boss fight of the Game scene through the Play helpers and checks it at chosen moments
 * of engine time. The cycle test and the turret test write secToStop directly and then step, so
 * each phase of the timer (bullets, laser, moving, restart) is reached without waiting through the
 * others. The health tests read results back from the hitpoint text, the boss bar, the score, the
 * next-level canvas and the clones left behind.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BossTests : Play
{
	[Fact]
	public void TheBossRunsItsTimedCycle()
	{
		Load("Game");
		BossManeuver boss = Get<BossManeuver>("Boss");
		Assert.True(Find("Warning").activeSelf);
		Engine.Run(3.6f);
		Assert.False(Find("Warning").activeSelf);
		Assert.False(boss.move);

		boss.secToStop = 50;
		// The enemy rams the ship at about 4 s (see EnemyTests), inside this 2.1 s run, so it is
		// removed to keep the 10-hitpoint drop below down to the boss's bullets alone.
		Object.Destroy(Find("Enemy"));
		float beforeShots = Get<HealthBar>("Spaceship").hitpoint;
		Engine.Run(2.1f);
		Assert.True(boss.bulletFire);
		Assert.Equal(beforeShots - 10, Get<HealthBar>("Spaceship").hitpoint);
		Vector3 aim = Find("Turret").transform.forward;
		Vector3 toShip = Find("Spaceship").transform.position - Find("Turret").transform.position;
		Assert.Equal(Mathf.Sign(toShip.z), Mathf.Sign(aim.z));
		// The same sign of z and the same z/x ratio to one decimal place put the turret's forward
		// on the line to the ship in the xz plane, not just on the ship's side.
		Assert.Equal(toShip.z / toShip.x, aim.z / aim.x, 1);

		boss.secToStop = 30;
		Engine.Frame();
		Assert.False(boss.bulletFire);
		Assert.True(Find("BossLaser").activeSelf);
		// Clearing the enemy shots leaves the laser as the only damage in the next second,
		// expected to be about 20 hitpoints.
		foreach (GameObject shot in GameObject.FindGameObjectsWithTag("Bullet_Enemy"))
			Object.Destroy(shot);
		Find("Spaceship").transform.position = Find("BossLaser").transform.position;
		float health = Get<HealthBar>("Spaceship").hitpoint;
		Engine.Run(1);
		Assert.InRange(health - Get<HealthBar>("Spaceship").hitpoint, 19, 21);

		boss.secToStop = 22.4f;
		Engine.Frame();
		Assert.False(Find("BossLaser").activeSelf);
		Assert.True(boss.move);
		Assert.Equal(35, boss.speed);
		boss.secToStop = 15.01f;
		Engine.Frame();
		// Once the timer drops below the moving phase it is reset to about 53 and the boss stops,
		// so the cycle starts over.
		Assert.InRange(boss.secToStop, 52.9f, 53);
		Assert.False(boss.move);
	}

	[Fact]
	public void TheTurretIgnoresAShipOutsideItsRadius()
	{
		SceneManager.LoadScene("Game");
		Get<bossBullet>("Turret").radius = 5;
		Get<BossManeuver>("Boss").secToStop = 50;
		Engine.Run(1);
		Assert.Equal(0, Find("Turret").transform.forward.x, 1);
	}

	[Fact]
	public void ATackleDamagesTheShip()
	{
		Load("Game");
		Find("Spaceship").transform.position = Find("Boss").transform.position;
		Engine.Frame();
		Assert.Equal(70f, Get<HealthBar>("Spaceship").hitpoint);
	}

	[Fact]
	public void TheBarChangesColourAsTheBossLosesHealth()
	{
		Load("Game");
		bossHealth health = Get<bossHealth>("Boss");
		health.TakeDamage(699);
		// 2000 − 699 = 1301 keeps the bar white; one more hitpoint gives 1300, a fill of 1300 /
		// 2000 = 0.65, and the first warning colour.
		Assert.Equal(new Color(1, 1, 1, 1), Get<Image>("BossHealth").color);
		health.TakeDamage(1);
		Assert.Equal("1300", TextOf("BossHitpoints"));
		Assert.Equal(0.65f, Bar("BossHealth"), 3);
		// The expected Color32 converts implicitly to Color, each byte divided by 255, so the
		// components are compared exactly.
		Assert.Equal(new Color32(255, 132, 0, 214), (Color)Get<Image>("BossHealth").color);
		health.TakeDamage(500);
		Assert.Equal("800", TextOf("BossHitpoints"));
		Assert.Equal(new Color32(255, 0, 0, 214), (Color)Get<Image>("BossHealth").color);
	}

	[Fact]
	public void KillingTheStoryBossClearsTheStage()
	{
		Load("Game");
		Assert.False(Shown("NextLevelCanvas"));
		Get<bossHealth>("Boss").TakeDamage(2500);
		// A hit after death must pay nothing more: the score stays 100 and the counter shows 0,
		// not a negative value.
		Get<bossHealth>("Boss").TakeDamage(10);
		Engine.Run(0.5f);
		Assert.Equal(100, Score());
		Assert.True(Shown("NextLevelCanvas"));
		Assert.True(Get<BossManeuver>("Boss").destroyed);
		Assert.True(Find("Boom1").activeSelf);
		Assert.Equal(3, Count("Asteroid(Clone)"));
		Assert.Equal("0", TextOf("BossHitpoints"));
		Engine.Run(8);
		Assert.Null(Find("Boss"));
	}

	[Fact]
	public void ABlastPastZeroKillsABossLikeAHit()
	{
		Load("Game");
		// 1950 + 100 = 2050 passes the boss's 2000 hitpoints, so the laser blast pays the boss's
		// 100, and the drone's kill adds 10 and one coin.
		Get<bossHealth>("Boss").TakeDamage(1950);
		Get<bossHealth>("Boss").laserDamage(100);
		EnemyHealthbar drone = Get<EnemyHealthbar>("Drone");
		drone.boss = true;
		drone.laserDamage(100);
		Engine.Run(0.5f);
		Assert.Equal(100 + 10, Score());
		Assert.True(Shown("NextLevelCanvas"));
		Assert.Equal(3, Count("Asteroid(Clone)"));
		Assert.Equal(1, Count("Coin(Clone)"));
	}

	[Fact]
	public void KillingTheEndlessBossOnlyRaisesItsFlag()
	{
		Load("Game");
		bossHealth health = Get<bossHealth>("Boss");
		health.story = false;
		health.endless = true;
		// Exactly 2000 damage kills, so reaching zero counts as death.
		health.TakeDamage(2000);
		Engine.Frame();
		Assert.True(Get<GameController>("GameController").isDestroyed);
		Assert.False(Shown("NextLevelCanvas"));
		Assert.Equal(100, Score());
	}
}
