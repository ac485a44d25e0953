/*
 * Shared read-only values for the game: difficulty levels, game-state codes, the gun type count,
 * ad unit identifiers and the text used when sharing the game.
 */
using UnityEngine;

namespace Assets.Scripts
{
    public static class Constants
    {
        /// <summary>
        /// Difficulty runs 1 to 3 and overlaps the state codes below (EASY equals WON), so keep the
        /// two sets apart.
        /// </summary>
        public static readonly int EASY = 1;
        public static readonly int MEDIUM = 2;
        public static readonly int HARD = 3;

        public static readonly int PLAYING = 0;
        public static readonly int WON = 1;
        public static readonly int LOST = 2;

        public static readonly int TOTAL_GUN_TYPES = 6;

        public static readonly string AdMobBannerTopID = "ca-app-pub-0000000000000000/0000000000";
        public static readonly string AdMobInterstitialID = "ca-app-pub-0000000000000000/1111111111";

        public static readonly string DEV_GOOGLE_ID = "Sample+Studio+Dev";
        public static readonly string APP_NAME = "com.Horror.Forest.Zombie.Killer";
        public static readonly string APP_DESCRIPTION = "Horror Game - Forest Zombie Killer";
        /// <summary>
        /// Static fields initialize in textual order, so APP_DESCRIPTION and APP_NAME must stay
        /// above this line.
        /// </summary>
        public static readonly string GAME_SHARE_SUBJECT = "Try this game " + APP_DESCRIPTION + " https://play.google.com/store/apps/details?id=" + APP_NAME + " available on Google Play Store";
        /// <summary>
        /// The share body reuses the subject text unchanged.
        /// </summary>
        public static readonly string GAME_SHARE_BODY = GAME_SHARE_SUBJECT;
    }
}
