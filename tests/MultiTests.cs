/*
 * Drives the multiplayer scenes through the Play helpers: the lobby in Shop starting a match, the
 * joystick moving the local ship, and the bullets, enemies, boss, power-ups and bomb of the Multi
 * scene. Shot builds a bare bullet on a named object so the hit is resolved in the next frame.
 * Prefab supplies objects whose copies the tests count by their "(Clone)" names. Health is read
 * mostly as bar fills, so damage is checked as a fraction of each object's hitpoints.
 */
using CnControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MultiTests : Play
{
	/// <summary>
	/// The shot starts at the target's position with the Bullet tag, a rigidbody and a collider of
	/// the given radius, and carries only the scripts the caller adds.
	/// </summary>
	static GameObject Shot(string name, float radius, string at)
	{
		var shot = new GameObject(name) { tag = "Bullet" };
		shot.transform.position = Find(at).transform.position;
		shot.AddComponent<Rigidbody>();
		shot.AddComponent<Collider>().radius = radius;
		return shot;
	}

	static GameObject Prefab(string name) => Engine.Prefab(new GameObject(name));

	[Fact]
	public void TheLobbyStartsAMatchWithTheSelectedShip()
	{
		PlayerPrefs.SetInt("selectedSpaceship", 2);
		Load("Shop");
		Get<noloadingMulti>("Lobby").newgame("Multi");
		Engine.Frame();
		Assert.Equal("Multi", SceneManager.GetActiveScene().name);
		Assert.Null(Find("LobbyCanvas"));
		Transform ship = Find("Player").transform;
		Assert.True(ship.GetChild(2).gameObject.activeSelf);
		Assert.True(ship.GetChild(6).gameObject.activeSelf);
		Assert.False(ship.GetChild(0).gameObject.activeSelf);
		Assert.Equal(new Color(1, 1, 1, 1), Get<MeshRenderer>("Player").material.color);
		Assert.Equal(new Color32(66, 66, 66, 255), Get<MeshRenderer>("Player2").material.color);
	}

	[Fact]
	public void TheJoystickMovesTheLocalShipInsideItsBoundaryAndItPicksUpCoins()
	{
		PlayerPrefs.SetInt("coin", 5);
		Load("Multi");
		CnInputManager.SetAxis("Horizontal", 1);
		Engine.Run(0.3f);
		// Precision 0 rounds both sides to whole units, so any x from 4.5 to 5.5 passes.
		Assert.Equal(5, Find("Player").transform.position.x, 0);
		Assert.Equal(6, PlayerPrefs.GetInt("coin"));
		Assert.Null(Find("Coin"));
		Assert.True(Get<AudioSource>("Player").isPlaying);
		// Player2 stays at x 8, because the joystick moves only the local ship.
		Assert.Equal(8, Find("Player2").transform.position.x);

		CnInputManager.SetAxis("Vertical", -1);
		Engine.Run(2);
		// Two more seconds leave the ship near x −10, z 6 instead of carrying it further, so the
		// boundary holds it there.
		Assert.InRange(Find("Player").transform.position.x, -10.2f, -10);
		Assert.InRange(Find("Player").transform.position.z, 6, 6.2f);
	}

	[Fact]
	public void InSlowMotionTheShipKeepsItsRealSpeed()
	{
		SceneManager.LoadScene("Multi");
		Time.timeScale = 0.03f;
		Time.fixedDeltaTime = 0.0006f;
		CnInputManager.SetAxis("Vertical", 1);
		Engine.Run(0.2f);
		Assert.InRange(Find("Player").transform.position.z, -3.6f, -3);
	}

	[Fact]
	public void ShotsDamageWithTheControllersBonusAndShowTheirImpact()
	{
		Load("Multi");
		GameObject shot = Shot("Shot", 0.5f, "Enemy");
		for (int i = 0; i < 3; i++)
			new GameObject("Part" + i).transform.parent = shot.transform;
		shot.transform.GetChild(2).gameObject.AddComponent<ParticleSystem>();
		playerBulletMulti bullet = shot.AddComponent<playerBulletMulti>();
		bullet.damageValue = 10;
		bullet.mainBullet = true;
		Engine.Frame();
		// Enemy has 50 hitpoints (see the next test), so a fill of 0.7 means 15 were lost to a
		// shot of 10, with 5 coming from the bonus.
		Assert.Equal(0.7f, Bar("EnemyHealth"), 3);
		Assert.False(shot.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(shot.transform.GetChild(2).gameObject.activeSelf);
		Assert.True(shot.GetComponentInChildren<ParticleSystem>().isPlaying);
		Engine.Run(1);
		Assert.Null(Find("Shot"));

		GameObject drone = Shot("DroneShot", 0.5f, "TurretEnemy");
		bulletMulti droneBullet = drone.AddComponent<bulletMulti>();
		droneBullet.damageValue = 3;
		droneBullet.companionBullet = true;
		droneBullet.impact = Prefab("Spark");
		Engine.Frame();
		Assert.Equal(0.9f, Bar("TurretEnemyHealth"), 3);
		Assert.Null(Find("DroneShot"));
		// A companion bullet is removed on impact and leaves one copy of its impact object.
		Assert.Equal(1, Count("Spark(Clone)"));
	}

	[Fact]
	public void EnemiesHaveTheBonusHealthAndPayOnceWhenKilled()
	{
		Load("Multi");
		enemyHealthbarMulti enemy = Get<enemyHealthbarMulti>("Enemy");
		enemy.TakeDamage(40);
		Engine.Frame();
		Assert.Equal(0.2f, Bar("EnemyHealth"), 3);
		enemy.laserDamage(10);
		// The laser takes the last 10 hitpoints; the hit after it must pay nothing, leaving one
		// kill of 10 and one explosion.
		enemy.TakeDamage(10);
		Engine.Frame();
		Assert.Null(Find("Enemy"));
		Assert.Equal(10, Score());
		Assert.Equal(1, Count("Explosion(Clone)"));

		enemyHealthbarMulti boss = Get<enemyHealthbarMulti>("TurretEnemy");
		boss.boss = true;
		// With boss set and wave3And4 cleared, the turret's death is expected to destroy the
		// boss's manoeuvre script too.
		boss.wave3And4 = false;
		boss.TakeDamage(50);
		Engine.Frame();
		Assert.Equal(20, Score());
		Assert.True(Get<bossManeuverMulti>("Boss").destroyed);
	}

	[Fact]
	public void EnemiesAndAsteroidsRamTheShip()
	{
		Load("Multi");
		Place("Enemy", 8, 0);
		Engine.Frame();
		Assert.Null(Find("Enemy"));
		Assert.Equal(0.8f, Bar("PlayerHealth"), 3);

		Place("Asteroid", 8, 0);
		Engine.Frame();
		Assert.Null(Find("Asteroid"));
		Assert.Equal(1, Score());
		Assert.Equal(1, PlayerPrefs.GetInt("asteroidAchievement"));
		// The ram cost 20% of the ship's health and the asteroid 10%. The asteroid also pays 1
		// point and raises the achievement counter.
		Assert.Equal(0.7f, Bar("PlayerHealth"), 3);
		Assert.Equal(2, Count("Explosion(Clone)"));
	}

	[Fact]
	public void ABulletBreaksAnAsteroid()
	{
		Load("Multi");
		// No bullet script is added, so the Bullet tag and the collider alone must break the
		// asteroid and remove the shot.
		GameObject shot = Shot("Shot", 0.3f, "Asteroid");
		Engine.Frame();
		Assert.Null(Find("Asteroid"));
		Assert.Null(Find("Shot"));
		Assert.Equal(1, Score());
		Assert.Equal(1, PlayerPrefs.GetInt("asteroidAchievement"));
	}

	[Fact]
	public void EnemiesDodgeAndTurnBackAfterTenSeconds()
	{
		Load("Multi");
		Find("Player").SetActive(false);
		Engine.Run(2);
		Assert.True(Find("Enemy").transform.position.z > -3);
		Assert.True(Find("Enemy").transform.position.x > -2);
		Engine.Run(8.1f);
		Assert.False(Get<enemyManeuverMulti>("Enemy").check);
		Assert.Equal(-7, Get<Rigidbody>("Enemy").velocity.x);
	}

	[Fact]
	public void TheTurretEnemyFiresOnlyAtAShipInItsRadius()
	{
		Load("Multi");
		Engine.Run(1.1f);
		Assert.Equal(1, Count("EnemyShot(Clone)"));

		Load("Multi");
		Get<bulletWave3Multi>("TurretEnemy").radius = 5;
		Engine.Run(2.1f);
		Assert.Equal(0, Count("EnemyShot(Clone)"));
	}

	[Fact]
	public void TheMultiplayerBossFightsAndDies()
	{
		Load("Multi");
		bossManeuverMulti boss = Get<bossManeuverMulti>("Boss");
		Assert.True(Find("Warning").activeSelf);
		Engine.Run(3.6f);
		Assert.False(Find("Warning").activeSelf);
		boss.secToStop = 50;
		Engine.Run(1.1f);
		Assert.True(boss.bulletFire);
		// secToStop 50 puts the boss in its firing phase, and 1.1 s of it gives two boss shots.
		Assert.Equal(2, Count("BossShot(Clone)"));

		Find("Player2").transform.position = Find("Boss").transform.position;
		Engine.Frame();
		// Touching the boss costs Player2 30% of its health.
		Assert.Equal(0.7f, Bar("Player2Health"), 3);

		Get<bossHealthMulti>("Boss").TakeDamage(500);
		Engine.Frame();
		Assert.Equal(100, Score());
		Assert.True(Get<gameControllerMulti>("GameController").isDestroyed);
		Assert.True(boss.destroyed);
		Assert.Equal("0", TextOf("BossHitpoints"));
	}

	[Fact]
	public void ABombKillsTheMultiplayerBoss()
	{
		Load("Multi");
		// Kills by laserDamage pay like hits: 100 for the boss and 10 for the turret.
		Get<bossHealthMulti>("Boss").laserDamage(600);
		enemyHealthbarMulti turret = Get<enemyHealthbarMulti>("TurretEnemy");
		turret.boss = true;
		turret.wave3And4 = false;
		turret.laserDamage(100);
		Engine.Frame();
		Assert.True(Get<bossManeuverMulti>("Boss").destroyed);
		Assert.Equal(100 + 10, Score());
	}

	[Fact]
	public void PowerUpsHaveTenUsesAtTheirFireRate()
	{
		Load("Multi");
		powerScriptMulti power = Get<powerScriptMulti>("Controller");
		power.missileButtonDown();
		Engine.Frame();
		Assert.True(power.putokMuna1);
		Assert.Equal("9", TextOf("Missiles"));
		power.missileButtonDown();
		Assert.Equal("9", TextOf("Missiles"));
		// The first press spent one missile, and the second came too soon for the fire rate. Of
		// the ten presses below, nine spend the rest and the last finds none.
		for (int i = 0; i < 10; i++)
		{
			power.missileButtonUp();
			Engine.Run(0.6f);
			power.missileButtonDown();
			Engine.Frame();
		}
		Assert.Equal("0", TextOf("Missiles"));
		Assert.False(Get<Button>("MissileButton").interactable);
		Assert.True(Get<Button>("BombButton").interactable);
	}

	[Fact]
	public void TheMultiplayerBombBlastsWhatIsInItsRadius()
	{
		Load("Multi");
		var bomb = new GameObject("Bomb");
		bombMulti blast = bomb.AddComponent<bombMulti>();
		blast.bomb = bomb;
		blast.explosion = Prefab("Blast");
		blast.damage = 100;
		// The bomb goes off between 2.9 s and 3.1 s, so targets placed now are still in place for
		// the blast.
		Engine.Run(2.9f);
		Place("Asteroid", 3, 0);
		Place("TurretEnemy", 0, 3);
		Engine.Run(0.2f);
		Assert.Null(Find("Asteroid"));
		Assert.Null(Find("TurretEnemy"));
		// The score is 1 for the asteroid plus 10 for the turret, and the boss counter is still
		// expected to read 500.
		Assert.Equal(1 + 10, Score());
		Assert.Equal("500", TextOf("BossHitpoints"));
		Assert.Equal(1, Count("Blast(Clone)"));
	}

	[Fact]
	public void TheMatchEndsWhenNoShipIsLeft()
	{
		Load("Multi");
		Get<gameControllerMulti>("GameController").Addscore(7);
		Get<healthbarMulti>("Player").TakeDamage(100);
		Engine.Frame();
		Assert.Equal(0f, Bar("PlayerHealth"));
		Assert.Equal(0f, Get<MeshRenderer>("Player").material.color.a);
		// Player2 is still alive, so the game is not over yet.
		Assert.False(Find("GameOver").activeSelf);

		Get<healthbarMulti>("Player2").laserEffect(60);
		// Two laser hits of 60 take Player2 past the 100 that emptied Player's bar. With no ship
		// left the match ends and shows the 7 points added above.
		Get<healthbarMulti>("Player2").laserEffect(60);
		Engine.Frame();
		Assert.True(Find("GameOver").activeSelf);
		Assert.Equal("7", TextOf("FinalScore"));
	}
}
