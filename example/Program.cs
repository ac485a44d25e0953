// The start: does the engine's part, scene by scene, and prints what the game's scripts compute.
using System;
using System.Linq;
using Assets.Scripts;
using UnityEngine;
using UnityEngine.UI;

// 1. Splash (scene 0)
SplashScreen splash = Scenes.Splash();
PlayBackGroundMusic music = Scenes.Music();
while (Application.loadedLevel == 0)
	Engine.Frame(0.25f);
Console.WriteLine("Splash image shown: " + splash.splashImage.activeSelf + ", music playing: " + music.backgroundAudioMenu.isPlaying + ", menu loaded after " + Time.time + " s");

// 2. Menu (level 1), with a second music player arriving with the scene
Scenes.Menu(Constants.EASY);
// A second music object arrives with the menu; the tests expect it to remove itself and the first
// one to keep playing.
PlayBackGroundMusic copy = Scenes.Music();
Engine.Frame(0.25f);
Console.WriteLine("Second music player kept: " + Engine.Objects.Contains(copy.gameObject) + ", first playing: " + music.backgroundAudioMenu.isPlaying);
for (int level = 1; level <= 5; level++)
{
	// GameObject.Find skips inactive objects, so a score the menu left hidden reads as locked
	// here.
	GameObject score = GameObject.Find("Level" + level + "Score");
	Console.WriteLine("Level " + level + ": " + (score == null ? "locked" : "open, " + score.GetComponent<Text>().text));
}

// 3. Level
Application.LoadLevel(2);
// LoadLevel(2) removed every object not marked by DontDestroyOnLoad, so the level's objects are
// built fresh here.
Player player = Scenes.Level(out Enemy enemy);
Engine.Frame(0.1f);
// One shot per 0.1 s frame until the enemy's Destroy takes it out of Engine.Objects and Find
// returns null.
while (GameObject.Find("Enemy") != null)
{
	Player.shootButtonClick = true;
	Engine.Frame(0.1f);
	Console.WriteLine("Shot: enemy life " + enemy.life + ", " + GameManager.Instance.ammoText.text);
}
Console.WriteLine("Blood effects: " + Engine.Objects.Count(o => o.name == "Blood(Clone)"));
Scenes.Wall();
Player.shootButtonClick = true;
Engine.Frame(0.1f);
Console.WriteLine("Shot at a wall: impact effects " + Engine.Objects.Count(o => o.name == "Impact(Clone)"));
while (LevelDetails.playerLife > 0)
{
	player.OnDamage(25);
	Console.WriteLine("Player hit: " + GameManager.Instance.lifeText.text + ", cursor locked: " + Screen.lockCursor);
}
int ammo = GameManager.Instance.ammo;
Player.shootButtonClick = true;
Engine.Frame(0.1f);
Console.WriteLine("Press after death fired: " + (GameManager.Instance.ammo != ammo));

// 4. Pause
PausePlay pause = Scenes.Pause();
Time.timeScale = 0;
pause.continuePlay();
Console.WriteLine("Continue: timeScale " + Time.timeScale + ", pause panel shown: " + pause.LevelPause.activeSelf + ", level complete shown: " + pause.LevelCompleteImage.activeSelf);

// 5. Score pop
PopScoreScript pop = Scenes.Add<PopScoreScript>("PopScore");
for (int frame = 0; frame < 3; frame++)
	Engine.Frame(0.25f);
Console.WriteLine("Score pop rose " + pop.transform.position.y + ", still there: " + Engine.Objects.Contains(pop.gameObject));
Engine.Frame(0.25f);
Console.WriteLine("Score pop after 1 s still there: " + Engine.Objects.Contains(pop.gameObject));

// 6. Back to the splash scene
Application.LoadLevel(0);
Scenes.Splash();
Engine.Frame(0.25f);
Console.WriteLine("Splash started again, game quit: " + Engine.quitAsked);
