/*
 * Holds one leaderboard identifier per mini game as compile-time constants; C# copies const values
 * into the code that uses them, so changing one requires rebuilding every caller.
 */
using UnityEngine;

public static class GoogleKonstante {

    #region ANDROID
    public const string leaderboard_jelly_smash = "LEADERBOARD_ID_JELLY_SMASH";
    public const string leaderboard_snake_game = "LEADERBOARD_ID_SNAKE_GAME";
    public const string leaderboard_jumping_tooth = "LEADERBOARD_ID_JUMPING_TOOTH";
    public const string leaderboard_flappy_tooth = "LEADERBOARD_ID_FLAPPY_TOOTH";
    public const string leaderboard_tooth_vs_spikes = "LEADERBOARD_ID_TOOTH_VS_SPIKES";
    public const string leaderboard_tooth_vs_rooth = "LEADERBOARD_ID_TOOTH_VS_ROOTH";
    public const string leaderboard_banana_mania = "LEADERBOARD_ID_BANANA_MANIA";
    #endregion

}
