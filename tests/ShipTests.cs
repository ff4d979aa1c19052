/*
 * Covers ship death, the revive prompt, pause, restart and the scenery. RamTheShip sets the
 * enemy's collision damage to 100 and moves it onto the ship, which empties the health bar and
 * opens the revive canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ShipTests : Play
{
	static void RamTheShip()
	{
		Get<EnemyDestroyer>("Enemy").collisionDamage = 100;
		Find("Enemy").transform.position = Find("Spaceship").transform.position;
		Engine.Run(0.1f);
	}

	[Fact]
	public void AShipAtZeroCanBeRevived()
	{
		Load("Game");
		RamTheShip();
		Assert.Equal(0f, Bar("ShipHealth"));
		Assert.True(Shown("ReviveCanvas"));

		// Accepting restores 100 hitpoints, hides the prompt and clears checkToRevive. A second
		// death afterwards does not reopen the prompt.
		Get<revive>("Revive").yesRevive();
		Engine.Run(0.1f);
		Assert.Equal(100f, Get<HealthBar>("Spaceship").hitpoint);
		Assert.Equal(1f, Bar("ShipHealth"));
		Assert.False(Shown("ReviveCanvas"));
		Assert.False(Get<GameController>("GameController").checkToRevive);

		Get<HealthBar>("Spaceship").TakeDamage(100);
		Engine.Run(0.1f);
		Assert.False(Shown("ReviveCanvas"));
	}

	[Fact]
	public void DecliningTheReviveShowsGameOver()
	{
		Load("Game");
		RamTheShip();
		// After declining, further damage and a frame show game over, and the hitpoints stay at 0.
		Get<revive>("Revive").noRevive();
		Get<HealthBar>("Spaceship").laserEffect(5);
		Engine.Run(0.1f);
		Assert.True(Shown("GameOverCanvas"));
		Assert.False(Shown("ReviveCanvas"));
		Assert.Equal(0f, Get<HealthBar>("Spaceship").hitpoint);
	}

	[Fact]
	public void StageOneOpensItsOwnPrompt()
	{
		Load("Game");
		GameController controller = Get<GameController>("GameController");
		// With stage1 set and revivestory cleared, the prompt still opens, and setting revive
		// closes it.
		controller.stage1 = true;
		controller.revivestory = false;
		RamTheShip();
		Assert.True(Shown("ReviveCanvas"));
		controller.revive = true;
		Engine.Run(0.1f);
		Assert.False(Shown("ReviveCanvas"));
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeRestoresIt()
	{
		Load("Game");
		PauseScript pause = Get<PauseScript>("Pause");
		pause.Pause();
		Vector3 enemy = Find("Enemy").transform.position;
		// While paused, one second leaves the enemy's x unchanged.
		Engine.Run(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(enemy.x, Find("Enemy").transform.position.x);
		Assert.True(Shown("PauseCanvas"));
		Assert.False(Shown("MainCanvas"));

		pause.exit();
		Assert.True(Shown("ExitCanvas"));
		pause.Pause();
		Engine.Run(1);
		Assert.Equal(1f, Time.timeScale);
		// After resuming, one second moves the enemy about 3 units along x, checked to one
		// decimal.
		Assert.Equal(enemy.x + 3, Find("Enemy").transform.position.x, 1);
		Assert.False(Shown("PauseCanvas"));
		Assert.False(Shown("ExitCanvas"));
		Assert.True(Shown("MainCanvas"));
	}

	[Fact]
	public void RestartLoadsTheStageAgain()
	{
		Load("Game");
		Engine.Run(1);
		PauseScript pause = Get<PauseScript>("Pause");
		pause.Pause();
		pause.restart();
		Engine.Frame();
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
		Assert.Equal(1f, Time.timeScale);
		// Restarting puts the enemy back at x = -4, with a single copy and time scale 1.
		Assert.Equal(-4, Find("Enemy").transform.position.x, 1);
		Assert.False(Shown("PauseCanvas"));
		Assert.Equal(1, Count("Enemy"));
	}

	[Fact]
	public void SceneryFacesTheCameraSpinsAndTheMusicPlaysOn()
	{
		Load("Shop");
		AudioSource music = Get<AudioSource>("Music");
		Assert.True(music.isPlaying);
		Load("Multi");
		Assert.True(music.isPlaying);
		// The same music source survives from Shop into Multi and stops when Game loads.
		Assert.Same(music, Get<AudioSource>("Music"));

		Load("Game");
		Assert.False(music.isPlaying);
		Engine.Run(1);
		// After one second Earth has turned 10 degrees, and the moon matches the camera's
		// rotation.
		Assert.Equal(10, Find("Earth").transform.rotation.eulerAngles.y, 0);
		Assert.Equal(Find("Main Camera").transform.rotation, Find("Moon").transform.rotation);
	}
}
