/// <summary>
/// Holds eight string constants for three leaderboards and five achievements, without methods;
/// since they are const, callers embed the values at compile time.
/// </summary>
public static class test4
{
 public const string leaderboard_one_way_traffic_mode = "YOUR_LEADERBOARD_ID_1";
 public const string leaderboard_two_way_traffic_mode = "YOUR_LEADERBOARD_ID_2";
 public const string leaderboard_timed_mode = "YOUR_LEADERBOARD_ID_3";
 public const string achievement_a1 = "YOUR_ACHIEVEMENT_ID_1";
 public const string achievement_a2 = "YOUR_ACHIEVEMENT_ID_2";
 public const string achievement_a3 = "YOUR_ACHIEVEMENT_ID_3";
 public const string achievement_a4 = "YOUR_ACHIEVEMENT_ID_4";
 public const string achievement_a5 = "YOUR_ACHIEVEMENT_ID_5";
}
