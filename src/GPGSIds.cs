/*
 * Holds string constants for the Google Play Games plugin: the package name, five achievement ids
 * and one leaderboard id for each difficulty (normal, veteran, casual).
 */
using UnityEngine;

/* ids do projeto android GPGS plugin */
public static class GPGSIds
{
    /// <summary>
    /// Being const, these values are compiled into every caller, so callers must be rebuilt after a
    /// change.
    /// </summary>
    public const string package_name = "com.CytaBex.TapMemoryFree";
    public const string achievement_conquista1 = "YOUR_ACHIEVEMENT_ID_1";
    public const string achievement_conquista2 = "YOUR_ACHIEVEMENT_ID_2";
    public const string achievement_conquista3 = "YOUR_ACHIEVEMENT_ID_3";
    public const string achievement_conquista4 = "YOUR_ACHIEVEMENT_ID_4";
    public const string achievement_conquista5 = "YOUR_ACHIEVEMENT_ID_5";
    public const string leaderboard_normal = "YOUR_LEADERBOARD_ID_NORMAL";
    public const string leaderboard_veteran = "YOUR_LEADERBOARD_ID_VETERAN";
    public const string leaderboard_casual = "YOUR_LEADERBOARD_ID_CASUAL";
}
