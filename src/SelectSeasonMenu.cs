/*
 * Fills the level-select screen for one difficulty from saved player data. It shows level 1's high
 * score, then unlocks levels 2 to 5 in turn while the previous level's high score reaches the
 * threshold. Unlocking a level hides its lock, shows its score and enables its button. LevelScore
 * keeps the loaded score, so each load call must come just before the getLevelHighScore read it
 * feeds.
 */
using Assets.Scripts;
using UnityEngine;
using UnityEngine.UI;

public class SelectSeasonMenu : MonoBehaviour
{
	public GameObject Level2Lock, Level3Lock, Level4Lock, Level5Lock;
	public GameObject Level1Score, Level2Score, Level3Score, Level4Score, Level5Score;
	public Button Level2, Level3, Level4, Level5;
	/// <summary>
	/// Difficulty passed to every score lookup, so one menu script can serve each difficulty.
	/// </summary>
	public int gameToughLevel = Constants.EASY;
	private int highScore;
	/// <summary>
	/// Unlock threshold: a level-1 high score of 29 leaves levels 2 to 5 locked, while 30 unlocks
	/// level 2.
	/// </summary>
	private const int highScoreForLevel = 30;
	private Text scoreText;
	// Use this for initialization
	void Start () {
		// The player data file is read here, before any per-level score is selected from it.
		LevelScore.loadFromPlayerDataFile ();
		LevelScore.loadCurrentHighScoreFromPlayerData (gameToughLevel, 1);
		highScore = LevelScore.getLevelHighScore ();

		scoreText = Level1Score.GetComponent<Text>();
		scoreText.text = "Score: " + highScore;

		// The nesting chains the unlocks: each test reads the score just loaded for the previous
		// level, so the first level below the threshold keeps all later ones locked.
		if (highScore >= highScoreForLevel) {
			Level2Lock.SetActive (false);
			Level2Score.SetActive (true);
			LevelScore.loadCurrentHighScoreFromPlayerData (gameToughLevel, 2);
			highScore = LevelScore.getLevelHighScore ();
			scoreText = Level2Score.GetComponent<Text>();
			scoreText.text = "Score: " + highScore;
			Level2.interactable = true;

			if (highScore >= highScoreForLevel) {
				Level3Lock.SetActive (false);
				Level3Score.SetActive (true);
				LevelScore.loadCurrentHighScoreFromPlayerData (gameToughLevel, 3);
				highScore = LevelScore.getLevelHighScore ();
				scoreText = Level3Score.GetComponent<Text>();
				scoreText.text = "Score: " + highScore;
				Level3.interactable = true;

				if (highScore >= highScoreForLevel) {
					Level4Lock.SetActive (false);
					Level4Score.SetActive (true);
					LevelScore.loadCurrentHighScoreFromPlayerData (gameToughLevel, 4);
					highScore = LevelScore.getLevelHighScore ();
					scoreText = Level4Score.GetComponent<Text>();
					scoreText.text = "Score: " + highScore;
					Level4.interactable = true;

					if (highScore >= highScoreForLevel) {
						Level5Lock.SetActive (false);
						Level5Score.SetActive (true);
						LevelScore.loadCurrentHighScoreFromPlayerData (gameToughLevel, 5);
						highScore = LevelScore.getLevelHighScore ();
						scoreText = Level5Score.GetComponent<Text>();
						scoreText.text = "Score: " + highScore;
						Level5.interactable = true;
					}
				}
			}
		}
	}
}
