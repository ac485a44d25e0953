/*
 * Builds each scene's objects and wires their public fields so the game's scripts can run without
 * scene files. Every GameObject adds itself to Engine.Objects, and AddComponent sends Awake to a
 * behaviour at once, before the fields below are set. Start runs only at the next Engine.Frame,
 * when every field is filled, so callers build a scene and then run a frame.
 */
using Assets.Scripts;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects with the engine stand-in and sets their fields as the scene would.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Enemy and wall sit on layer 8, and the player's mask 1 &lt;&lt; 8 = 256 makes Raycast's mask
	/// test accept only that layer.
	/// </summary>
	public const int ShootableLayer = 8;

	public static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	public static SplashScreen Splash()
	{
		SplashScreen splash = Add<SplashScreen>("Splash");
		splash.splashImage = new GameObject("SplashImage");
		splash.splashImage.SetActive(false);
		splash.googleAnalytics = Add<GoogleAnalyticsV3>("GoogleAnalytics");
		return splash;
	}

	public static PlayBackGroundMusic Music()
	{
		PlayBackGroundMusic music = Add<PlayBackGroundMusic>("Music");
		music.backgroundAudioMenu = music.gameObject.AddComponent<AudioSource>();
		return music;
	}

	public static SelectSeasonMenu Menu(int toughLevel)
	{
		SelectSeasonMenu menu = Add<SelectSeasonMenu>("Menu");
		menu.gameToughLevel = toughLevel;
		for (int level = 1; level <= 5; level++)
		{
			GameObject score = Add<Text>("Level" + level + "Score").gameObject;
			// Only the level 1 score starts visible; levels 2 to 5 also get a lock object and a
			// Button.
			score.SetActive(level == 1);
			Set(menu, "Level" + level + "Score", score);
			if (level > 1)
			{
				Set(menu, "Level" + level + "Lock", new GameObject("Level" + level + "Lock"));
				Set(menu, "Level" + level, Add<Button>("Level" + level));
			}
		}
		return menu;
	}

	static void Set(object owner, string field, object value)
	{
		// A name that matches no public field makes GetField return null, so SetValue throws
		// NullReferenceException.
		owner.GetType().GetField(field).SetValue(owner, value);
	}

	/// <summary>
	/// A camera, the player with its six guns and their effect places, the HUD, and an enemy 10
	/// units ahead.
	/// </summary>
	public static Player Level(out Enemy enemy)
	{
		Add<Camera>("MainCamera");
		Player player = Add<Player>("Player");
		player.m_Guns = new GameObject[Constants.TOTAL_GUN_TYPES];
		player.muzzleEffectPlace = new GameObject[Constants.TOTAL_GUN_TYPES];
		player.cartridgeEffectPlace = new GameObject[Constants.TOTAL_GUN_TYPES];
		for (int gun = 0; gun < Constants.TOTAL_GUN_TYPES; gun++)
		{
			player.m_Guns[gun] = Add<AudioSource>("Gun" + gun).gameObject;
			player.m_Guns[gun].SetActive(false);
			new GameObject("muzzlepoint").transform.parent = player.m_Guns[gun].transform;
			player.muzzleEffectPlace[gun] = new GameObject("MuzzlePlace" + gun);
			player.cartridgeEffectPlace[gun] = new GameObject("CartridgePlace" + gun);
		}
		player.muzzleEffect = new GameObject("Muzzle");
		player.cartridgeEffect = new GameObject("Cartridge");
		// Instantiate names its copies after these, so shots leave objects such as Impact(Clone)
		// and Blood(Clone) that callers count.
		player.impactEffect = new GameObject("Impact");
		player.blood = new GameObject("Blood");
		player.m_layer = 1 << ShootableLayer;

		GameManager manager = Add<GameManager>("GameManager");
		manager.ammo = 30;
		manager.ammoText = Add<Text>("AmmoText");
		manager.lifeText = Add<Text>("LifeText");

		enemy = Add<Enemy>("Enemy");
		enemy.gameObject.tag = "enemy";
		enemy.gameObject.layer = ShootableLayer;
		enemy.transform.position = new Vector3(0, 0, 10);
		return player;
	}

	/// <summary>
	/// A wall between the player and the enemy.
	/// </summary>
	public static GameObject Wall()
	{
		GameObject wall = new GameObject("Wall");
		wall.layer = ShootableLayer;
		// At z 5 the wall lies nearer than the enemy at z 10, and Raycast keeps the nearest hit,
		// so the wall shields the enemy.
		wall.transform.position = new Vector3(0, 0, 5);
		return wall;
	}

	public static PausePlay Pause()
	{
		PausePlay pause = Add<PausePlay>("PausePlay");
		pause.LevelPause = new GameObject("LevelPause");
		pause.LevelCompleteImage = new GameObject("LevelCompleteImage");
		return pause;
	}
}
