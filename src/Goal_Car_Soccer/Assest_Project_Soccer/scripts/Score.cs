/// <summary>
/// Match counts kept as static fields, read and set without an instance.
/// </summary>
public class Score
{
    public static int Goal_player, Goal_oplayer, Total_Shoot_Player, Total_Shoot_OPlayer, Total_Corner_Player, Total_Corner_OPlayer,
        Total_Win_Player, Total_Win_OPlayer, player_play_time;
}
