/*
 * Shows the end-of-match summary. Start fills in the flags, country names and final score from
 * PlayerPrefs. manage_window, called from outside, runs winner to tally the results, award coins
 * and update win counts, and then chooses which button to show. The stats come from static Score
 * fields and saved PlayerPrefs keys. Each call adds coins again, so it should run once per match.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Next_half : MonoBehaviour {

    public Image Player_flage;
    public Image oplayer_flage;
    /// <summary>
    /// Indexed by the same saved flag numbers as country, so both arrays must list teams in the
    /// same order and cover every saved index.
    /// </summary>
    public Sprite[] flage;
    public Text player_text, oplayer_text, text_status;

    public Text Text_Goal_player, Text_Goal_oplayer, Text_shoot_player, Text_shoot_oplayer, Text_twinner_player, Text_twinner_oplayer,
        Text_corner_player, Text_corner_oplayer, Text_totaltime_player, Text_totaltime_oplayer;

    public Text Text_Goal_coin, Text_shoot_coin, Text_winner_coin, Text_corner_coin, Text_totoaltime_coin, Text_totoalCoins;

    public Text Score_player, Score_oponent, Text_Match_between;
	public string[] country;

    public AudioSource winSound;
    public AudioSource lose_wid;

    /// <summary>
    /// Set by winner and read by manage_window to choose the tournament branch; a draw counts as
    /// not a win.
    /// </summary>
    public bool is_player_winer = true;

    public GameObject replay_btn, next_btn;

    // Use this for initialization
    void Start () 
    {
        // GetInt returns 0 for a missing key, so an unset flag shows the first entry.
        Player_flage.sprite = flage[PlayerPrefs.GetInt("flag_player_no")];
        oplayer_flage.sprite = flage[PlayerPrefs.GetInt("flag_oplayer_no")];

        player_text.text = country[PlayerPrefs.GetInt("flag_player_no")];
        oplayer_text.text = country[PlayerPrefs.GetInt("flag_oplayer_no")];

        Score_player.text = "" + PlayerPrefs.GetInt("score_player");
        Score_oponent.text = "" + PlayerPrefs.GetInt("score_opponent");
    }

    void winner()
    {
        // Either 0 or 1, so it also serves as the multiplier for the 100-coin win bonus.
        int playerwin = 0;

		Score.Total_Win_Player = PlayerPrefs.GetInt("toal_winner_player");
		Score.Total_Win_OPlayer = PlayerPrefs.GetInt("toal_winner_oplayer");

        // The winner is decided from the saved scores, not from the Score goal counts shown below.
        if(PlayerPrefs.GetInt("score_player")>PlayerPrefs.GetInt("score_opponent"))
        {
            playerwin = 1;

            text_status.text = "PLAYER    Is Winer";
            is_player_winer = true;
            winSound.GetComponent<AudioSource>().Play();
			// Re-reads the saved total before incrementing it, then writes it back so the count
			// persists across sessions.
			Score.Total_Win_Player = PlayerPrefs.GetInt("toal_winner_player");
			Score.Total_Win_Player ++;
			PlayerPrefs.SetInt("toal_winner_player",Score.Total_Win_Player);
            
        }
        else if(PlayerPrefs.GetInt("score_player")<PlayerPrefs.GetInt("score_opponent"))
        {
            playerwin = 0;
            
            text_status.text = country[PlayerPrefs.GetInt("flag_oplayer_no")] + "  Is Winer";
            text_status.text = "OPPONENT  Is Winer";
            is_player_winer = false;
            lose_wid.GetComponent<AudioSource>().Play();
			Score.Total_Win_OPlayer = PlayerPrefs.GetInt("toal_winner_oplayer");
			Score.Total_Win_OPlayer ++;
			PlayerPrefs.SetInt("toal_winner_oplayer",Score.Total_Win_OPlayer);
        }
        else
        {
            text_status.text = "WithDraw !";
            is_player_winer = false;
            winSound.GetComponent<AudioSource>().Play();
        }

		Text_twinner_player.text = "" + Score.Total_Win_Player;
		Text_twinner_oplayer.text = "" + Score.Total_Win_OPlayer;

		Text_Goal_player.text = "" + Score.Goal_player;
		Text_Goal_oplayer.text = "" + Score.Goal_oplayer;

		Text_shoot_player.text = "" + Score.Total_Shoot_Player;
		Text_shoot_oplayer.text = "" + Score.Total_Shoot_OPlayer;

		Text_totaltime_player.text = "" + Score.player_play_time;
		Text_totaltime_oplayer.text = "" + Score.player_play_time;
		Text_corner_player.text = "" + Score.Total_Corner_Player;
		Text_corner_oplayer.text = "" + Score.Total_Corner_OPlayer;

		// Coin reward is 50 per goal, 10 per shot, 10 per corner, 100 for a win and 10 per time
		// unit; e.g. 2 goals, 5 shots, 3 corners, a win and time 4 give 100+50+30+100+40 = 320.
		Text_Goal_coin.text = "" + Score.Goal_player * 50;
		Text_shoot_coin.text = "" + Score.Total_Shoot_Player * 10;
		Text_corner_coin.text = "" + Score.Total_Corner_Player * 10;
		Text_winner_coin.text = "" + playerwin*100;
		Text_totoaltime_coin.text = "" + Score.player_play_time * 10;
		int total_coin = Score.Goal_player * 50 + Score.Total_Shoot_Player * 10 + Score.Total_Corner_Player * 10 + playerwin*100 + Score.player_play_time * 10;




        Text_totoalCoins.text = "" + total_coin;

		// Adds this match's reward to the running balance kept under the "Total Coins" key.
		PlayerPrefs.SetInt("Total Coins",PlayerPrefs.GetInt("Total Coins") + total_coin);
		// Keeps shot counts no lower than goals; this runs after the coin totals are shown, so it
		// only affects later readers of Score.
		if (Score.Total_Shoot_Player < Score.Goal_player) 
		{
			Score.Total_Shoot_Player = Score.Goal_player;
		}
		if (Score.Total_Shoot_OPlayer < Score.Goal_oplayer) 
		{
			Score.Total_Shoot_OPlayer = Score.Goal_oplayer;
		}
        Text_Match_between.text = country[PlayerPrefs.GetInt("flag_player_no")] + "        Vs        " + country[PlayerPrefs.GetInt("flag_oplayer_no")];

    }

    public void manage_window()
    {
        
        winner();

        // A quick match offers only replay and leaves the tournament counter untouched.
        if (PlayerPrefs.GetInt("is_Quickmatch") == 1)
        {
            replay_btn.SetActive(true);
            next_btn.SetActive(false);
        }
        else
        {
            if(is_player_winer)
            {
                // A win advances the stage, so 0, 1 and 2 become 1, 2 and 3; a win at 3 or above
                // ends the tournament, resets the counter and clears the team selection.
                if(PlayerPrefs.GetInt("tounament_status") <= 2)
                {
                    replay_btn.SetActive(false);
                    next_btn.SetActive(true);
                    PlayerPrefs.SetInt("tounament_status", PlayerPrefs.GetInt("tounament_status") + 1);
                }
                else
                {
                    replay_btn.SetActive(true);
                    next_btn.SetActive(false);
                    PlayerPrefs.SetInt("tounament_status", 0);
                    PlayerPrefs.SetInt("is_tounament_team_set", 0);
                }
            }
            else
            {
                // A loss advances only from stage 0 or below; any later loss resets the
                // tournament.
                if(PlayerPrefs.GetInt("tounament_status") <= 0)
                {
                    replay_btn.SetActive(false);
                    next_btn.SetActive(true);
                    PlayerPrefs.SetInt("tounament_status", PlayerPrefs.GetInt("tounament_status") + 1);
                }
                else
                {
                    replay_btn.SetActive(true);
                    next_btn.SetActive(false);
                    PlayerPrefs.SetInt("tounament_status", 0);
                    PlayerPrefs.SetInt("is_tounament_team_set", 0);
                }
            }
        }
    }

}
