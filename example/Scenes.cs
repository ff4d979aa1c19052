using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three scenes, built in code with the values an inspector would set: "Shop" (the menu),
/// "Game" (a story stage) and "Multi" (a match with one remote player). Art is left out.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("Shop", BuildShop);
		Engine.AddScene("Game", BuildGame);
		Engine.AddScene("Multi", BuildMulti);
	}

	static GameObject Make(string name, Transform parent = null, float x = 0, float z = 0, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, 0, z);
		return go;
	}

	static GameObject Body(string name, float radius, float x = 0, float z = 0, string tag = "Untagged")
	{
		GameObject go = Make(name, null, x, z, tag);
		go.AddComponent<Rigidbody>();
		go.AddComponent<Collider>().radius = radius;
		go.AddComponent<MeshRenderer>();
		return go;
	}

	static Transform Canvas(string name, bool enabled = true)
	{
		GameObject go = Make(name);
		go.AddComponent<Canvas>().enabled = enabled;
		return go.transform;
	}

	static Text Label(string name, Transform parent, string text = "")
	{
		Text t = Make(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Button Button(string name, Transform parent) => Make(name, parent).AddComponent<Button>();
	static Image Bar(string name, Transform parent) => Make(name, parent).AddComponent<Image>();

	static void Camera()
	{
		GameObject cam = Make("Main Camera", null, 0, 0, "MainCamera");
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 20, 0);
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
	}

	/// <summary>Faces along +x, toward the player's side, or along -x when flipped.</summary>
	static void Face(GameObject go, bool toPlayer = true) => go.transform.rotation = Quaternion.Euler(0, toPlayer ? 90 : -90, 0);

	static GameObject Explosion()
	{
		GameObject explosion = Make("Explosion");
		explosion.AddComponent<ParticleSystem>();
		return explosion;
	}

	static void Mover(GameObject go, float speed) => go.AddComponent<Done_Mover>().speed = speed;

	static Boundary Bounds(float xMin, float xMax, float zMin, float zMax) =>
		new Boundary { xMin = xMin, xMax = xMax, zMin = zMin, zMax = zMax };

	/// <summary>The labels and buttons the ship shop and the companion shop share.</summary>
	static void ShopPanel(dynamic shop, string prefix, Transform canvas)
	{
		shop.DamageText = Label(prefix + "Damage", canvas);
		shop.levelText = Label(prefix + "Level", canvas);
		shop.coins = Label(prefix + "Coins", canvas);
		GameObject costImage = Make(prefix + "CostImage", canvas);
		shop.costImage = costImage;
		shop.cost = Label(prefix + "Cost", costImage.transform);
		shop.purchase = Button(prefix + "Purchase", canvas).gameObject;
		shop.equip = Button(prefix + "Equip", canvas).gameObject;
		shop.equipped = Make(prefix + "Equipped", canvas);
		shop.upgradeButton = Button(prefix + "Upgrade", canvas).gameObject;
		GameObject upgradeCostImage = Make(prefix + "UpgradeCostImage", canvas);
		shop.upgradeCostImage = upgradeCostImage;
		shop.upgradeCostText = Label(prefix + "UpgradeCost", upgradeCostImage.transform);
		shop.coinText = Make(prefix + "CoinIcon", canvas);
		shop.maxLevel = Make(prefix + "MaxLevel", canvas);
	}

	static void BuildShop()
	{
		Camera();
		GameObject music = Make("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<continueMusic>().sceneName = "Game";

		Transform shopCanvas = Canvas("ShopCanvas");
		GameObject ships = Make("Ships");
		for (int i = 0; i < 6; i++)
			Make("Ship" + i, ships.transform).AddComponent<MeshRenderer>();
		Shop shop = ships.AddComponent<Shop>();
		ShopPanel(shop, "", shopCanvas);
		shop.spaceships = ships;
		shop.shop = shopCanvas.GetComponent<Canvas>();

		Transform companionCanvas = Canvas("CompanionCanvas");
		GameObject companions = Make("Companions");
		for (int i = 0; i < 2; i++)
			Make("Companion" + i, companions.transform).AddComponent<MeshRenderer>();
		Companion companion = companions.AddComponent<Companion>();
		ShopPanel(companion, "Companion", companionCanvas);
		companion.spaceships = ships;

		Transform lobbyCanvas = Canvas("LobbyCanvas");
		Label("LobbyTitle", lobbyCanvas, "Multiplayer");
		Make("Lobby").AddComponent<noloadingMulti>().lobby = lobbyCanvas.gameObject;
	}

	static void BuildGame()
	{
		Camera();
		Make("Earth", null, -30, 10).AddComponent<EarthRotator>().rotationSpeed = 10;
		Make("Moon", null, -30, -10).AddComponent<BillBoard>();

		GameObject coin = Engine.Prefab(Body("Coin", 0.5f, 0, 0, "coin"));
		GameObject explosion = Engine.Prefab(Explosion());
		GameObject asteroidPrefab = Engine.Prefab(Asteroid(coin, explosion));
		Asteroid(coin, explosion);

		Transform main = Canvas("MainCanvas");
		Transform warning = Canvas("Warning");
		Label("WarningSign", warning, "WARNING");
		Transform nextLevel = Canvas("NextLevelCanvas");
		Label("NextLevelText", nextLevel, "Stage cleared");
		Transform gameOver = Canvas("GameOverCanvas", false);
		Label("GameOverText", gameOver, "Game over");
		Transform revives = Canvas("ReviveCanvas");
		Label("ReviveText", revives, "Revive?");
		Transform pause = Canvas("PauseCanvas");
		Label("PauseText", pause, "Paused");
		Transform exit = Canvas("ExitCanvas");
		Label("ExitText", exit, "Exit?");

		GameController controller = Make("GameController", null, 0, 0, "GameController").AddComponent<GameController>();
		controller.enemyHealthIncrease = 10;
		controller.revivestory = true;
		controller.warning = warning.gameObject;
		controller.nextlevel = nextLevel.GetComponent<Canvas>();

		GameObject ship = Body("Spaceship", 1, 10, 0, "Spaceship");
		ship.AddComponent<HealthBar>().CurrentHealthBar = Bar("ShipHealth", main);

		EnemyMover mover = Enemy(Body("Enemy", 1, -4, 0, "WaveEnemy"), coin, explosion, main).AddComponent<EnemyMover>();
		mover.speed = 3;
		mover.wave2 = true;
		EnemyWaypoints waypoints = Enemy(Body("Drone", 1, -6, -4, "waveManeuver"), coin, explosion, main).AddComponent<EnemyWaypoints>();
		waypoints.waypoints = new[] { Make("WaypointA", null, -6, -4), Make("WaypointB", null, -6, 4) };
		waypoints.minDist = 0.5f;
		waypoints.speed = 3;

		GameObject bullet = Engine.Prefab(Body("BossShot", 0.3f, 0, 0, "Bullet_Enemy"));
		Mover(bullet, 10);
		EnemyDestroyer hit = bullet.AddComponent<EnemyDestroyer>();
		hit.explosion = explosion;
		hit.coin = coin;
		hit.collisionDamage = 5;
		hit.DestroyObjwithSec = true;
		hit.objectDuration = 4;
		GameObject boss = Boss<BossManeuver, bossHealth, bossBullet>(main, 7, bullet);
		GameObject laserBeam = boss.GetComponent<BossManeuver>().laser;
		laserBeam.AddComponent<Collider>().radius = 6;
		laserBeam.AddComponent<bossLaser>().LaserDamage = 20;
		bossHealth health = boss.GetComponent<bossHealth>();
		health.story = true;
		health.hazardCount = 3;
		health.hazards = new[] { asteroidPrefab };
		health.spawnValues = new Vector3(-15, 0, 0);
		health.negative = -4;
		health.positive = 4;

		GameObject missile = Engine.Prefab(Body("Missile", 0.3f));
		Mover(missile, 20);
		Face(missile, false);
		GameObject bomb = Engine.Prefab(Body("Bomb", 0.5f));
		Mover(bomb, 4);
		Bomb blast = bomb.AddComponent<Bomb>();
		blast.coin = coin;
		blast.bomb = bomb;
		blast.explosion = explosion;
		blast.damage = 100;
		GameObject laser = Engine.Prefab(Body("Laser", 0.5f));
		Mover(laser, 40);
		Face(laser, false);

		GameObject controls = Make("Controller");
		PowerScript power = controls.AddComponent<PowerScript>();
		power.Slowmo = controls.AddComponent<Slowmotion>();
		power.Slowmo.duration = 5;
		power.missileSpawn = Make("MissileSpawn", ship.transform, 9, 0).transform;
		power.bombSpawn = Make("BombSpawn", ship.transform, 9, 0).transform;
		Face(power.bombSpawn.gameObject, false);
		power.laserSpawn = Make("LaserSpawn", ship.transform, 9, 0).transform;
		power.missile = missile;
		power.bomb = bomb;
		power.laser = laser;
		power.fireRateMissile = 0.5f;
		power.fireRateBomb = 1;
		power.fireRateLaser = 2;
		power.power1 = Button("MissileButton", main);
		power.power2 = Button("BombButton", main);
		power.power3 = Button("LaserButton", main);
		power.power4 = Button("SlowMotionButton", main);
		power.power1Text = Label("Missiles", main);
		power.power2Text = Label("Bombs", main);
		power.power3Text = Label("Lasers", main);
		power.power4Text = Label("SlowMotions", main);
		power.power2.gameObject.AddComponent<bombScript>();
		Button("FireButton", main).gameObject.AddComponent<FireScript>();

		PauseScript pauseScript = Make("Pause").AddComponent<PauseScript>();
		pauseScript.mainCanvas = main.GetComponent<Canvas>();
		pauseScript.pauseCanvas = pause.GetComponent<Canvas>();
		pauseScript.exitCanvas = exit.GetComponent<Canvas>();

		GameObject prompts = Make("Revive");
		revive prompt = prompts.AddComponent<revive>();
		prompt.nextlevel = nextLevel.GetComponent<Canvas>();
		prompt.gameover = gameOver.GetComponent<Canvas>();
		prompt.revives = revives.GetComponent<Canvas>();
		prompt.mainCanvas = main.GetComponent<Canvas>();
		prompts.AddComponent<checkRevive>().revive = revives.GetComponent<Canvas>();
	}

	static GameObject Asteroid(GameObject coin, GameObject explosion)
	{
		GameObject asteroid = Body("Asteroid", 1, -12, 3, "Asteroid");
		Face(asteroid);
		Mover(asteroid, 2);
		EnemyDestroyer destroyer = asteroid.AddComponent<EnemyDestroyer>();
		destroyer.explosion = explosion;
		destroyer.coin = coin;
		destroyer.scoreValueIfCollide = 1;
		destroyer.collisionDamage = 10;
		return asteroid;
	}

	static GameObject Enemy(GameObject enemy, GameObject coin, GameObject explosion, Transform canvas)
	{
		Face(enemy);
		EnemyHealthbar health = enemy.AddComponent<EnemyHealthbar>();
		health.coin = coin;
		health.playerExplosion = explosion;
		health.scoreValueIfDestroyed = 10;
		health.CurrentHealthBar = Bar(enemy.name + "Health", canvas);
		EnemyDestroyer destroyer = enemy.AddComponent<EnemyDestroyer>();
		destroyer.explosion = explosion;
		destroyer.coin = coin;
		destroyer.scoreValueIfCollide = 5;
		destroyer.collisionDamage = 20;
		return enemy;
	}

	/// <summary>
	/// The boss with the settings and parts its maneuver, health and turret scripts share in both
	/// modes: the laser, the four explosions, the bar and the turret that fires the given shot.
	/// </summary>
	static GameObject Boss<TMove, THealth, TGun>(Transform canvas, float xMax, GameObject shot)
		where TMove : MonoBehaviour, new() where THealth : MonoBehaviour, new() where TGun : MonoBehaviour, new()
	{
		GameObject boss = Body("Boss", 2, -30, 0, "boss");
		Face(boss);
		dynamic maneuver = boss.AddComponent<TMove>();
		maneuver.dodge = 3f;
		maneuver.smoothing = 5f;
		maneuver.tilt = 2f;
		maneuver.tackleDamage = 30f;
		maneuver.secToStop = 60f;
		maneuver.StartWait = new Vector2(1, 2);
		maneuver.maneuverTime = new Vector2(1, 2);
		maneuver.maneuverWait = new Vector2(1, 2);
		maneuver.boundary = Bounds(-30, xMax, -5, 5);
		GameObject laser = Make("BossLaser", boss.transform, -20, 0);
		laser.SetActive(false);
		maneuver.laser = laser;
		maneuver.boom1 = Boom(boss, 1);
		maneuver.boom2 = Boom(boss, 2);
		maneuver.boom3 = Boom(boss, 3);
		maneuver.boom4 = Boom(boss, 4);

		dynamic health = boss.AddComponent<THealth>();
		health.CurrentHealthBar = Bar("BossHealth", canvas);
		health.ratioText = Label("BossHitpoints", canvas);
		health.scoreValueIfDestroyed = 100;

		GameObject turret = Make("Turret", boss.transform, -30, 0);
		dynamic gun = turret.AddComponent<TGun>();
		gun.radius = 45f;
		gun.partToRotate = turret.transform;
		gun.bullet = shot;
		gun.bulletSpawn = Make("BulletSpawn", turret.transform, -30, 2).transform;
		gun.fireRate = 1.5f;
		return boss;
	}

	static GameObject Boom(GameObject boss, int number)
	{
		GameObject boom = Make("Boom" + number, boss.transform, -30, 0);
		boom.AddComponent<ParticleSystem>();
		boom.SetActive(false);
		return boom;
	}

	static void BuildMulti()
	{
		Camera();
		GameObject explosion = Engine.Prefab(Explosion());

		Transform main = Canvas("MainCanvas");
		Transform warning = Canvas("Warning");
		Label("WarningSign", warning, "WARNING");
		Transform gameOver = Canvas("GameOver");
		gameOver.gameObject.AddComponent<gamOverText>().scores = Label("FinalScore", gameOver);
		gameOver.gameObject.SetActive(false);

		gameControllerMulti controller = Make("GameController", null, 0, 0, "GameController").AddComponent<gameControllerMulti>();
		controller.bulletDamage = 5;
		controller.companionBulletDamage = 2;
		controller.enemyHealthIncrease = 10;
		controller.warning = warning.gameObject;
		controller.gameOver = gameOver.gameObject;

		Player("Player", 8, 0, true, main);
		Player("Player2", 8, 4, false, main);
		Body("Coin", 0.5f, 5, 0, "coin");

		GameObject enemy = Body("Enemy", 1, -12, -3, "WaveEnemy");
		enemyManeuverMulti maneuver = enemy.AddComponent<enemyManeuverMulti>();
		maneuver.dodge = 2;
		maneuver.smoothing = 5;
		maneuver.tilt = 2;
		maneuver.boundary = Bounds(-15, 15, -6, 6);
		maneuver.check = true;
		EnemyHealth(enemy, explosion, main);
		enemyDestroyerMulti hit = enemy.AddComponent<enemyDestroyerMulti>();
		hit.explosion = explosion;
		hit.scoreValueIfCollide = 5;
		hit.collisionDamage = 20;

		GameObject turret = Body("TurretEnemy", 1, -8, 0, "WaveEnemy");
		EnemyHealth(turret, explosion, main).wave3And4 = true;
		bulletWave3Multi gun = turret.AddComponent<bulletWave3Multi>();
		gun.shot = Shot("EnemyShot", explosion);
		gun.shotSpawn = Make("ShotSpawn", turret.transform, -8, 1).transform;
		gun.partToRotate = turret.transform;
		gun.fireRate = 1;
		gun.delay = 1;
		gun.radius = 20;

		GameObject asteroid = Body("Asteroid", 1, -10, 4, "Asteroid");
		Face(asteroid);
		Mover(asteroid, 2);
		destroyAsteroidMulti rock = asteroid.AddComponent<destroyAsteroidMulti>();
		rock.explosion = explosion;
		rock.scoreValue = 1;
		rock.damageValue = 10;

		Boss<bossManeuverMulti, bossHealthMulti, bossBulletSpawnerMulti>(main, 5, Shot("BossShot", explosion));

		powerScriptMulti power = Make("Controller").AddComponent<powerScriptMulti>();
		power.fireRateMissile = 0.5f;
		power.fireRateBomb = 1;
		power.power1 = Button("MissileButton", main);
		power.power2 = Button("BombButton", main);
		power.power1Text = Label("Missiles", main);
		power.power2Text = Label("Bombs", main);
	}

	/// <summary>A player's ship; the host spawns the local one with isLocalPlayer set.</summary>
	static void Player(string name, float x, float z, bool local, Transform canvas)
	{
		GameObject ship = Body(name, 1, x, z, "Spaceship");
		ship.AddComponent<AudioSource>();
		for (int i = 0; i < 6; i++)
			Make("Model" + i, ship.transform, x, z);
		Make("Companion", ship.transform, x, z);
		playerControllerMulti control = ship.AddComponent<playerControllerMulti>();
		control.speed = 10;
		control.boundary = Bounds(-10, 10, -6, 6);
		control.tiltX = 2;
		control.tiltZ = 2;
		control.coinValue = 1;
		ship.AddComponent<healthbarMulti>().CurrentHealthBar = Bar(name + "Health", canvas);
		ship.AddComponent<spaceshipColor>().rends = ship.GetComponent<MeshRenderer>();
		ship.AddComponent<SelectedObjectMulti>();
		control.isLocalPlayer = local;
		ship.GetComponent<spaceshipColor>().isLocalPlayer = local;
	}

	static GameObject Shot(string name, GameObject explosion)
	{
		GameObject shot = Engine.Prefab(Body(name, 0.3f, 0, 0, "Bullet_Enemy"));
		Mover(shot, 8);
		enemyDestroyerMulti hit = shot.AddComponent<enemyDestroyerMulti>();
		hit.explosion = explosion;
		hit.collisionDamage = 10;
		hit.DestroyObjwithSec = true;
		hit.objectDuration = 4;
		return shot;
	}

	static enemyHealthbarMulti EnemyHealth(GameObject enemy, GameObject explosion, Transform canvas)
	{
		enemyHealthbarMulti health = enemy.AddComponent<enemyHealthbarMulti>();
		health.CurrentHealthBar = Bar(enemy.name + "Health", canvas);
		health.playerExplosion = explosion;
		health.scoreValueIfDestroyed = 10;
		return health;
	}
}
