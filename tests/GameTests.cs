/*
 * Checks the game's scripts under xUnit, building scenes with Scenes and advancing them only
 * through Engine.Frame. All facts share static state (Engine.Objects, Time, LevelDetails,
 * Player.shootButtonClick and playerdata.txt in the working directory), so the constructor resets
 * it before each one and the assembly attribute stops facts running in parallel over it. Each
 * assertion therefore depends on the frame lengths summed before it.
 */
using System.IO;
using System.Linq;
using Assets.Scripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static readonly string playerData = Path.Combine(Application.persistentDataPath, "playerdata.txt");

	public GameTests()
	{
		Engine.Objects.Clear();
		Engine.quitAsked = false;
		Application.loadedLevel = 0;
		Time.time = 0;
		Time.timeScale = 1;
		LevelDetails.playerLife = 100;
		Player.shootButtonClick = false;
		// With no file, LevelScore falls back to sixteen zeros: the first gun unlocked and every
		// best score 0.
		File.Delete(playerData);
	}

	static int Count(string name)
	{
		return Engine.Objects.Count(o => o.name == name);
	}

	[Fact]
	public void SplashLogsAndLoadsTheMenuAfterOneSecondOnceThenQuits()
	{
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		SplashScreen splash = Scenes.Splash();
		Engine.Frame(0.5f);
		Assert.Contains("Horror_Forest_Zombie_Killer_Splash_Screen", log.ToString());
		Assert.True(splash.splashImage.activeSelf);
		// The key counts only for the next frame, since Frame clears it at the end.
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.25f);
		Assert.True(Engine.quitAsked);
		Engine.quitAsked = false;
		// Time.time is 0.75 as this frame runs and 1.0 for the next, so the menu is expected on
		// the first frame starting at one second.
		Engine.Frame(0.25f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Frame(0.25f);
		Assert.Equal(1, Application.loadedLevel);

		SplashScreen again = Scenes.Splash();
		Engine.Frame(0.5f);
		Assert.True(Engine.quitAsked);
		Assert.False(again.splashImage.activeSelf);
	}

	[Fact]
	public void MusicPlaysOnAcrossLevelsAndASecondCopyDestroysItself()
	{
		PlayBackGroundMusic music = Scenes.Music();
		Engine.Frame(0.1f);
		Application.LoadLevel(1);
		PlayBackGroundMusic copy = Scenes.Music();
		Engine.Frame(0.1f);
		Assert.Contains(music.gameObject, Engine.Objects);
		Assert.DoesNotContain(copy.gameObject, Engine.Objects);
		Assert.True(music.backgroundAudioMenu.isPlaying);
		music.stopAudio();
		Assert.False(music.backgroundAudioMenu.isPlaying);
	}

	[Fact]
	public void LevelsOpenInTurnWhileEachBestScoreBeforeIsAtLeast30()
	{
		SelectSeasonMenu menu = Scenes.Menu(Constants.EASY);
		Engine.Frame(0.1f);
		Assert.Equal("Score: 0", menu.Level1Score.GetComponent<Text>().text);
		Assert.True(menu.Level2Lock.activeSelf);

		// Unlocked gun 0, then EASY scores 30, 45, 10: level 2 opens as level 1 has 30, level 3 as
		// level 2 has 45, and level 4 stays locked as level 3 has only 10.
		File.WriteAllText(playerData, "0\n30 45 10 0 0\n50 0 0 0 0\n0 0 0 0 0\n");
		menu = Scenes.Menu(Constants.EASY);
		Engine.Frame(0.1f);
		Assert.False(menu.Level3Lock.activeSelf);
		Assert.True(menu.Level3.interactable);
		Assert.Equal("Score: 10", menu.Level3Score.GetComponent<Text>().text);
		Assert.True(menu.Level4Lock.activeSelf);
		Assert.False(menu.Level4Score.activeSelf);
		Assert.False(menu.Level4.interactable);
		Assert.True(menu.Level5Lock.activeSelf);

		menu = Scenes.Menu(Constants.MEDIUM);
		Engine.Frame(0.1f);
		Assert.Equal("Score: 50", menu.Level1Score.GetComponent<Text>().text);
		Assert.True(menu.Level3Lock.activeSelf);
	}

	[Fact]
	public void TheUnlockedGunFiresAtOnceThenEveryTenthOfASecondAndKillsTheEnemy()
	{
		File.WriteAllText(playerData, "2\n0 0 0 0 0\n0 0 0 0 0\n0 0 0 0 0\n");
		Player player = Scenes.Level(out Enemy enemy);
		GameObject wall = Scenes.Wall();
		Engine.Frame(0.05f);
		Assert.True(player.m_Guns[2].activeSelf);
		Assert.False(player.m_Guns[0].activeSelf);

		Player.shootButtonClick = true;
		Engine.Frame(0.05f);
		// The wall at z 5 takes the first shot, giving one impact, an untouched enemy and 30 minus
		// 1 ammo.
		Assert.Equal(1, Count("Impact(Clone)"));
		Assert.Equal(100, enemy.life);
		Assert.Equal("Ammo: 29", GameManager.Instance.ammoText.text);

		Object.Destroy(wall);
		Player.shootButtonClick = true;
		Engine.Frame(0.05f);
		Assert.Equal(100, enemy.life);
		Engine.Frame(0.05f);
		Assert.Equal(100 - LevelDetails.gunBulletDestroyStrength, enemy.life);
		// Three more hits take life from 75 to 0; five shots leave 25 ammo, and the four enemy
		// hits leave four blood effects.
		for (int shot = 0; shot < 3; shot++)
		{
			Player.shootButtonClick = true;
			Engine.Frame(0.1f);
		}
		Assert.Equal(0, enemy.life);
		Assert.Null(GameObject.Find("Enemy"));
		Assert.Equal(4, Count("Blood(Clone)"));
		Assert.Equal("Ammo: 25", GameManager.Instance.ammoText.text);
	}

	[Fact]
	public void DamageLowersLifeAndAtZeroUnlocksTheCursorAndStopsShooting()
	{
		Player player = Scenes.Level(out Enemy enemy);
		Engine.Frame(0.1f);
		// 40 then 60 brings life from 100 to 0, where the cursor is expected to unlock.
		player.OnDamage(40);
		Assert.Equal("Life: 60", GameManager.Instance.lifeText.text);
		Assert.True(Screen.lockCursor);
		player.OnDamage(60);
		Assert.Equal("Life: 0", GameManager.Instance.lifeText.text);
		Assert.False(Screen.lockCursor);

		Player.shootButtonClick = true;
		Engine.Frame(0.1f);
		Assert.Equal(100, enemy.life);
		Assert.Equal(30, GameManager.Instance.ammo);
	}

	[Fact]
	public void ContinuePlayRestoresTimeAndHidesBothPanels()
	{
		PausePlay pause = Scenes.Pause();
		Time.timeScale = 0;
		pause.continuePlay();
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.LevelPause.activeSelf);
		Assert.False(pause.LevelCompleteImage.activeSelf);
	}

	[Fact]
	public void ScorePopRisesAndIsGoneAfterThreeQuartersOfASecond()
	{
		PopScoreScript pop = Scenes.Add<PopScoreScript>("PopScore");
		Engine.Frame(0.5f);
		// This is the position after one 0.5 s frame; the pop is expected still present after 0.75
		// s of frames and gone after 1 s.
		Assert.Equal(0.55, pop.transform.position.y, 3);
		Engine.Frame(0.25f);
		Assert.Contains(pop.gameObject, Engine.Objects);
		Engine.Frame(0.25f);
		Assert.DoesNotContain(pop.gameObject, Engine.Objects);
	}
}
