/// <summary>
/// Nine compile-time string constants with no logic; as const values, the C# compiler copies each
/// into every caller, so changing one requires rebuilding the code that reads it.
/// </summary>
public static class PlayGamesFile2
{
 public const string achievement_1000_score = "CggIu9-EXAMPLE";
 public const string achievement_2000_score = "CggIu9-EXAMPLE";
 public const string leaderboard_two_way_traffic_score = "EXAMPLE";
 public const string achievement_3000_score = "CggIu9-EXAMPLE";
 public const string leaderboard_one_way_score = "EXAMPLE";
 public const string achievement_4000_score = "CggIu9-EXAMPLE";
 public const string achievement_5000_score = "CggIu9-EXAMPLE";
 public const string leaderboard_timed_mode_score = "EXAMPLE";
 public const string leaderboard_score = "CggIu9-EXAMPLE";
}
