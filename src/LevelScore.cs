using System;
using System.IO;
using Assets.Scripts;
using UnityEngine;

/// <summary>
/// The player's saved progress. playerdata.txt holds the unlocked gun's index, then one line a
/// difficulty, EASY first, with the five levels' best scores.
/// </summary>
public static class LevelScore
{
	private static int[] playerData;
	private static int levelWeaponUnlocked;
	private static int levelHighScore;

	public static void loadFromPlayerDataFile ()
	{
		string path = Path.Combine (Application.persistentDataPath, "playerdata.txt");
		// With no file yet (a first run), the first gun is unlocked and every best score is 0.
		playerData = File.Exists (path)
			? Array.ConvertAll (File.ReadAllText (path).Split ((char[])null, StringSplitOptions.RemoveEmptyEntries), int.Parse)
			: new int[16];
	}

	public static void loadToCurrentFromPlayerData ()
	{
		levelWeaponUnlocked = playerData[0];
	}

	public static void loadCurrentHighScoreFromPlayerData (int toughLevel, int level)
	{
		levelHighScore = playerData[(toughLevel - Constants.EASY) * 5 + level];
	}

	public static int getLevelWeaponUnlocked ()
	{
		return levelWeaponUnlocked;
	}

	public static int getLevelHighScore ()
	{
		return levelHighScore;
	}
}
