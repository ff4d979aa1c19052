/*
 * Checks the enemies of the Game scene: a ram on the ship, hitpoints and kill rewards, the flight
 * patterns of EnemyMover and the order in which the drone flies its waypoints.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : Play
{
	[Fact]
	public void AnEnemyRamsTheShip()
	{
		Load("Game");
		Engine.Run(3.8f);
		Assert.NotNull(Find("Enemy"));
		Engine.Run(0.4f);
		Assert.Null(Find("Enemy"));
		// The ram costs 20 of the ship's 100 hitpoints (80 gives a fill of 0.8) and pays 5, half
		// of a kill.
		Assert.Equal(0.8f, Bar("ShipHealth"), 3);
		Assert.Equal(80f, Get<HealthBar>("Spaceship").hitpoint);
		Assert.Equal(5, Score());
		Assert.Equal(1, Count("Coin(Clone)"));
		Assert.Equal(1, Count("Explosion(Clone)"));
	}

	[Fact]
	public void HealthIncludesTheLevelBonusAndAKillPaysOnce()
	{
		Load("Game");
		EnemyHealthbar enemy = Get<EnemyHealthbar>("Enemy");
		enemy.TakeDamage(40);
		Engine.Frame();
		Assert.NotNull(Find("Enemy"));
		// 40 damage leaving a fill of 0.2 means 50 hitpoints in all, so the next 10 finish the
		// enemy.
		Assert.Equal(0.2f, Bar("EnemyHealth"), 3);

		enemy.TakeDamage(10);
		Engine.Frame();
		Assert.Null(Find("Enemy"));
		Assert.Equal(10, Score());
		Assert.Equal(1, Count("Coin(Clone)"));

		EnemyHealthbar drone = Get<EnemyHealthbar>("Drone");
		drone.boss = true;
		drone.TakeDamage(50);
		// Hits on the drone after its death add no score and no coin; the total rises by 10 only.
		drone.TakeDamage(10);
		drone.laserDamage(10);
		Engine.Frame();
		Assert.Equal(20, Score());
		Assert.Equal(2, Count("Coin(Clone)"));
		Assert.True(Get<BossManeuver>("Boss").destroyed);
	}

	[Fact]
	public void MoversFollowTheirPatterns()
	{
		Load("Game");
		var ship = new GameObject("Mover");
		ship.transform.rotation = Quaternion.Euler(0, 90, 0);
		EnemyMover mover = ship.AddComponent<EnemyMover>();
		mover.speed = 6;
		foreach (string wave in new[] { "wave1", "wave5", "wave6", "wave7" })
		{
			// The wave flags are public fields, set by reflection one at a time and cleared after
			// each run, so only one pattern is active.
			typeof(EnemyMover).GetField(wave).SetValue(mover, true);
			ship.transform.position = Vector3.zero;
			Engine.Run(0.5f);
			// At speed 6 for 0.5 s each pattern covers 6 × 0.5 = 3 units along its axis.
			Vector3 expected = wave == "wave6" ? new Vector3(0, -3, 0) : wave == "wave7" ? new Vector3(0, 0, -3) : new Vector3(0, 3, 0);
			Assert.Equal(expected.x, ship.transform.position.x, 2);
			Assert.Equal(expected.y, ship.transform.position.y, 2);
			Assert.Equal(expected.z, ship.transform.position.z, 2);
			typeof(EnemyMover).GetField(wave).SetValue(mover, false);
		}

		Vector3 asteroid = Find("Asteroid").transform.position;
		Engine.Run(1);
		Assert.Equal(asteroid.x + 2, Find("Asteroid").transform.position.x, 1);
	}

	[Fact]
	public void WaypointsAreFlownInTurn()
	{
		Load("Game");
		EnemyWaypoints drone = Get<EnemyWaypoints>("Drone");
		Assert.Equal(1, drone.num);
		Engine.Run(2.4f);
		Assert.Equal(1, drone.num);
		Engine.Run(0.2f);
		Assert.Equal(0, drone.num);
		Assert.InRange(Find("Drone").transform.position.z, 3, 4);
	}
}
