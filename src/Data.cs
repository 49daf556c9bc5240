/*
 * Holds static fields shared across scenes: the chosen song (bh) and difficulty (dokho),
 * Select-scene state, the scroller position, round tallies and score, the game-over flag and the
 * effect selector check_play_hieuung.
 */
using UnityEngine;

public class Data : MonoBehaviour
{
    public static bool  check_ad;
    public static Hander hander;
    public static int check_play_hieuung;

    public static int score;
    public static bool check_over;
    public static int perfect;
    public static int good;
    public static int great;
    public static int bad;            
    public static int miss;

    public static int bh = 1;
    /// <summary>
    /// Starts at 4, a value Control.Start does not map, until a difficulty button sets it to 1, 2
    /// or 3.
    /// </summary>
    public static float dokho = 4;
    public static int state_select = 1;
    public static int scroller_index = 1;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
