/*
 * Checks the result window and the football thrower on the stub engine, built the way
 * example/Program.cs builds them. Open stores fixed PlayerPrefs and Score counts, builds the
 * window and sends Start; the theories then call manage_window and read back texts, sounds, active
 * buttons and prefs. PlayerPrefs, Score and Input are static and never reset, so each test sets
 * the values its checks depend on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Flags 1 and 2, win totals 4 and 6, and 500 coins are fixed. The goal count is set to 3 apart
    /// from the score prefs, so the goal text reads 3 whatever score is passed.
    /// </summary>
    static Next_half Open(int score_player, int score_opponent, int is_Quickmatch = 1, int tounament_status = 0)
    {
        string[] keys = { "flag_player_no", "flag_oplayer_no", "score_player", "score_opponent", "is_Quickmatch", "tounament_status",
            "is_tounament_team_set", "toal_winner_player", "toal_winner_oplayer", "Total Coins" };
        int[] values = { 1, 2, score_player, score_opponent, is_Quickmatch, tounament_status, 1, 4, 6, 500 };
        for (int i = 0; i < keys.Length; i++)
        {
            PlayerPrefs.SetInt(keys[i], values[i]);
        }
        Score.Goal_player = 3;
        Score.Goal_oplayer = 1;
        Score.Total_Shoot_Player = 1;
        Score.Total_Shoot_OPlayer = 0;
        Score.Total_Corner_Player = 2;
        Score.player_play_time = 4;
        Next_half window = Program.BuildResultWindow();
        window.gameObject.SendMessage("Start");
        return window;
    }

    [Fact]
    public void StartShowsFlagsNamesAndScore()
    {
        Next_half window = Open(3, 1);
        string[] shown = { window.Player_flage.sprite.name, window.oplayer_flage.sprite.name, window.player_text.text,
            window.oplayer_text.text, window.Score_player.text, window.Score_oponent.text };
        // Flag numbers 1 and 2 pick the second and third countries.
        Assert.Equal(new[] { "Germany", "Spain", "Germany", "Spain", "3", "1" }, shown);
    }

    /// <summary>
    /// Starting from win totals 4 and 6: a win raises the first to 5 and pays 100 coins, a loss
    /// raises the second to 7, and a draw changes neither and still plays the win sound.
    /// </summary>
    [Theory]
    [InlineData(3, 1, "PLAYER    Is Winer", true, 5, 6, 100)]
    [InlineData(1, 3, "OPPONENT  Is Winer", false, 4, 7, 0)]
    [InlineData(2, 2, "WithDraw !", true, 4, 6, 0)]
    public void MatchResultPaysCoinsThenRaisesShots(int score_player, int score_opponent, string status, bool winSound, int toal_winner_player, int toal_winner_oplayer, int winner_coin)
    {
        Next_half window = Open(score_player, score_opponent);
        window.manage_window();
        Assert.Equal((winSound, !winSound), (window.winSound.isPlaying, window.lose_wid.isPlaying));
        Assert.Equal((toal_winner_player, toal_winner_oplayer), (PlayerPrefs.GetInt("toal_winner_player"), PlayerPrefs.GetInt("toal_winner_oplayer")));
        string[] shown = { window.text_status.text, window.Text_twinner_player.text, window.Text_Goal_player.text,
            window.Text_shoot_player.text, window.Text_corner_player.text, window.Text_totaltime_player.text, window.Text_Goal_coin.text,
            window.Text_shoot_coin.text, window.Text_corner_coin.text, window.Text_winner_coin.text, window.Text_totoaltime_coin.text, window.Text_totoalCoins.text };
        // From Open's counts, 3 goals give 150, 1 shot gives 10, 2 corners give 20 and time 4
        // gives 40, so the coins total 220 plus the bonus; the stored 500 coins then become 720
        // plus the bonus.
        Assert.Equal(new[] { status, "" + toal_winner_player, "3", "1", "2", "4", "150", "10", "20", "" + winner_coin, "40", "" + (220 + winner_coin) }, shown);
        Assert.Equal(720 + winner_coin, PlayerPrefs.GetInt("Total Coins"));
        // The shot coins match Open's counts of 1 and 0, yet the counts must read 3 and 1
        // afterwards.
        Assert.Equal((3, 1), (Score.Total_Shoot_Player, Score.Total_Shoot_OPlayer));
    }

    /// <summary>
    /// The opponent scores 2. A quick match shows replay and keeps the prefs. In a tournament, next
    /// shows when the stage advances and replay otherwise: a win at stage 2 goes to 3, a win at 3
    /// resets stage and team set to 0, a loss at 0 still goes to 1, and a loss at 1 resets both.
    /// </summary>
    [Theory]
    [InlineData(3, 1, 0, false, 0, 1)]
    [InlineData(3, 0, 2, true, 3, 1)]
    [InlineData(3, 0, 3, false, 0, 0)]
    [InlineData(1, 0, 0, true, 1, 1)]
    [InlineData(1, 0, 1, false, 0, 0)]
    public void QuickMatchReplaysTournamentGoesOn(int score_player, int is_Quickmatch, int tounament_status, bool next, int status_after, int team_set_after)
    {
        Next_half window = Open(score_player, 2, is_Quickmatch, tounament_status);
        window.manage_window();
        Assert.Equal((!next, next), (window.replay_btn.activeSelf, window.next_btn.activeSelf));
        Assert.Equal((status_after, team_set_after), (PlayerPrefs.GetInt("tounament_status"), PlayerPrefs.GetInt("is_tounament_team_set")));
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void LeftClickThrowsTheFootball(int button, bool thrown)
    {
        // The click at (100,500) gives the normalised direction (-300,200,520) from the camera at
        // (0,1,-10). A left click puts the ball there with velocity direction times 1000 times
        // 0.02; button 1 leaves it inactive at the origin, at rest.
        ThrowFootBall thrower = Program.BuildThrow();
        Input.mousePosition = new Vector3(100, 500, 0);
        Input.mouseButtonDown = button;
        thrower.gameObject.SendMessage("Update");
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Assert.Equal(thrown, thrower.football.gameObject.activeSelf);
        Assert.Equal(thrown ? ray.origin : new Vector3(), thrower.football.transform.position);
        Assert.Equal(thrown ? ray.direction * 1000 * 0.02f : new Vector3(), thrower.football.velocity);
    }

    [Fact]
    public void GetRandomGivesZeroToFour()
    {
        ThrowFootBall thrower = Program.BuildThrow();
        // 500 draws must yield exactly the values 0 to 4.
        Assert.Equal(Enumerable.Range(0, 5), Enumerable.Range(0, 500).Select(i => thrower.getRandom()).Distinct().Order());
    }
}
