/*
 * Static string constants name one leaderboard and five driving-skill achievements, so callers can
 * refer to them by field instead of by a literal string.
 */
using UnityEngine;
using UnityEngine.UI;

using GooglePlayGames;
using GooglePlayGames.BasicApi;

public static class GPGSIds
{
    /// <summary>
    /// Being const, these values are copied into calling code when it compiles, so changing one
    /// needs those callers rebuilt.
    /// </summary>
    public const string leaderboard_highscore = "LEADERBOARD_HIGHSCORE_ID";
    public const string achievement_driving_skill__expert = "ACHIEVEMENT_DRIVING_SKILL_EXPERT_ID";
    public const string achievement_driving_skill__medium = "ACHIEVEMENT_DRIVING_SKILL_MEDIUM_ID";
    public const string achievement_driving_skill__hard = "ACHIEVEMENT_DRIVING_SKILL_HARD_ID";
    public const string achievement_driving_skill__easy = "ACHIEVEMENT_DRIVING_SKILL_EASY_ID";
    public const string achievement_driving_skill__normal = "ACHIEVEMENT_DRIVING_SKILL_NORMAL_ID";
}
