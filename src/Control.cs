/*
 * Runs a song's rhythm rounds. Ten slots each get a random direction code 1-4, shown by rotating
 * the slot's sprite. The player must press those directions in order for the first level slots,
 * then press space while the moving ball sprite is inside a scoring window. Input arrives through
 * static flags: GuiGameplay writes kq and raises check_nut, GuiControl raises check_space, and
 * Update consumes and clears them. Play starts 4 seconds after load, once the ball passes x 276.
 * Each time the ball wraps from below x 10 back past x 275, the round is closed, level moves, and
 * creat rerolls the codes until Music sets Data.check_over.
 */
using System;
using UnityEngine;

public class Control : MonoBehaviour {
    public GameObject hieuung;
    /// <summary>
    /// 0 while waiting for the opening delay, 1 while rounds run; GuiControl accepts space presses
    /// only when this is 1.
    /// </summary>
    public static int  state_game;
    public GameObject[] numbers;
    /// <summary>
    /// Direction code 1-4 per slot; slot i must be matched by a press with the same code.
    /// </summary>
    private int[] states;
    /// <summary>
    /// Code of the last direction button pressed, written by GuiGameplay before it raises
    /// check_nut.
    /// </summary>
    public static int  kq;
    public static bool check_nut;
    /// <summary>
    /// Count of leading slots that must be matched this round, kept within 1..10.
    /// </summary>
    private int  level;
    /// <summary>
    /// True once dem reaches level; further direction presses are then ignored until the round
    /// resets it.
    /// </summary>
    public static bool check_bamxong;
    public static bool check_space;
    public GameObject panel_nut;
    public GameObject bi;
    public GameObject khung_nut;
    private float  time_start;
    /// <summary>
    /// Index of the next slot the player must match; it only ever advances on a correct press.
    /// </summary>
    private int  dem;
    /// <summary>
    /// 0 means no space press yet this round, 1 means the press missed, 2 means it landed in the
    /// scoring window.
    /// </summary>
    private int  state_hoanthanh; 
    /// <summary>
    /// Armed when the ball drops below x 10, so the round-end check at x 275 fires once per pass.
    /// </summary>
    private bool check_xongluot;
    private Animator ani;
    public GameObject nv1;
    public GameObject nv2;
    public GameObject bg1;
    public GameObject bg2;
	// Use this for initialization
	void Start () {
        
        // The integer Random.Range excludes its upper bound, so this yields 1 or 2, hiding one of
        // the two variants with even odds.
        if (UnityEngine.Random.Range(1, 3) == 1) nv1.SetActive(false);
        else nv2.SetActive(false);
        if (UnityEngine.Random.Range(1, 3) == 1) bg1.SetActive(false);
        else bg2.SetActive(false);
        // Difficulties 1, 2 and 3 give tween lengths 7.5, 5 and 3; any other dokho value keeps the
        // tween's own length.
        if (Data.dokho == 1) bi.GetComponent<dfTweenVector3>().Length = 7.5f;
        if (Data.dokho == 2) bi.GetComponent<dfTweenVector3>().Length = 5f;
        if (Data.dokho == 3) bi.GetComponent<dfTweenVector3>().Length = 3f;
        // Data fields are static and outlive scene loads, so a replay must clear the previous
        // run's tallies here.
        Data.score   = 0;
        Data.check_over = false;
        Data.perfect = 0;
        Data.good = 0;
        Data.great = 0;
        Data.bad = 0;
        Data.miss = 0;
        ani = GameObject.Find("Nv").GetComponent<Animator>();
        check_xongluot = false;
        state_hoanthanh = 0;
        time_start = 0;
        state_game = 0;
        check_bamxong = false;
	    check_space   = false;
        level = 1;
        kq = 0;
	    check_nut = false;
	    dem = 0;
        states = new int[10];
	    // Range(1, 5) yields codes 1 to 4.
	    for (int a = 0; a < 10; a++) states[a] = UnityEngine.Random.Range(1, 5);
	    for (int a =0 ; a < 10; a++)
	    {
	        // Code-to-rotation mapping, repeated in creat: 1 is 0 degrees, 2 is -90, 3 is -180, 4
	        // is 90.
	        if (states[a] == 1) numbers[a].transform.rotation = Quaternion.Euler(0, 0, 0);
            if (states[a] == 2) numbers[a].transform.rotation = Quaternion.Euler(0, 0, -90);
            if (states[a] == 3) numbers[a].transform.rotation = Quaternion.Euler(0, 0, -180);
            if (states[a] == 4) numbers[a].transform.rotation = Quaternion.Euler(0, 0, 90);
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Escape leaves the round at any state and returns to the Select scene after hiding the
        // banner.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
            Application.LoadLevel("Select");
        }
        if (state_game == 0)
        {
            time_start += Time.deltaTime;
            // Both conditions must hold: at least 4 seconds elapsed and the ball past x 276. Only
            // then does slot 0 appear and state_game become 1.
            if (time_start > 4)
            {
                if (bi.GetComponent<dfSprite>().RelativePosition.x > 276)
                {
                    Music.instance.play_audio(Music.instance.batdau);
                    numbers[0].SetActive(true);
                    state_game = 1;
                }
            }
        }

        if (state_game == 1)
        {
           
            GameObject.Find("Text_level").GetComponent<dfLabel>().Text = level + "";
            // The panel slides left as level grows, roughly 20 units per level, from x 347 at
            // level 1 to x 170 at level 10.
            switch (level)
            {
                case 1:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(347, -16); break;
                case 2:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(328, -16); break;
                case 3:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(308, -16); break;
                case 4:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(288, -16); break;
                case 5:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(271, -16); break;
                case 6:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(252, -16); break;
                case 7:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(232, -16); break;
                case 8:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(210, -16); break;
                case 9:  panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(190, -16); break;
                case 10: panel_nut.GetComponent<dfPanel>().RelativePosition = new Vector3(170, -16); break;
            }
              
            // The flag is cleared even on a wrong code, and a wrong press does not reset dem. For
            // example, with states[0] = 3, pressing code 2 leaves dem at 0.
            if (check_nut && !check_bamxong)
            {
                check_nut = false;
                if (kq == states[dem])
                {
                    numbers[dem].GetComponent<dfSprite>().SpriteName = "nvpfdfdfack";
                    dem++;
                    // Example: at level 3, three correct presses move dem 0 to 3, which sets
                    // check_bamxong.
                    if (dem == level) check_bamxong = true;
                }
            }
            // Only the first space press per round is graded, because every branch below sets
            // state_hoanthanh to 1 or 2.
            if (check_space  && state_hoanthanh == 0 )
            {
                check_space = false;
                Music.instance.play_audio(Music.instance.nhacnutcach);
                if (check_bamxong)
                {
                   // The scoring window is 150 < x < 230, and x exactly 150 or 230 counts as a
                   // miss. The bands are symmetric around 180-200: bad adds 10 times level, great
                   // 20, good 30, and perfect 50. For example, at level 4 with x = 190 the press
                   // is perfect and adds 200.
                   if (bi.GetComponent<dfSprite>().RelativePosition.x > 150)
                     if (bi.GetComponent<dfSprite>().RelativePosition.x < 230)
                     {
                         state_hoanthanh = 2;
              // Boundaries are split so each x falls in exactly one band: 160 goes to great, 180
              // and 200 go to perfect, and 210 goes to good.
              if ((bi.GetComponent<dfSprite>().RelativePosition.x > 150 && bi.GetComponent<dfSprite>().RelativePosition.x < 160) || (bi.GetComponent<dfSprite>().RelativePosition.x > 220 && bi.GetComponent<dfSprite>().RelativePosition.x < 230)) { GameObject.Find("bad").GetComponent<dfTweenVector2>().Play(); Data.check_play_hieuung = 4; Data.score += 10*level; Data.bad++;  Music.instance.play_audio(Music.instance.bad); Instantiate(hieuung, hieuung.transform.position, hieuung.transform.rotation); }
                         if ((bi.GetComponent<dfSprite>().RelativePosition.x >= 160 && bi.GetComponent<dfSprite>().RelativePosition.x < 170) || (bi.GetComponent<dfSprite>().RelativePosition.x > 210 && bi.GetComponent<dfSprite>().RelativePosition.x <= 220)) { GameObject.Find("Create").GetComponent<dfTweenVector2>().Play(); Data.check_play_hieuung = 3; Data.score += 20*level; Data.great++; Music.instance.play_audio(Music.instance.good); Instantiate(hieuung, hieuung.transform.position, hieuung.transform.rotation);}
                         if ((bi.GetComponent<dfSprite>().RelativePosition.x >= 170 && bi.GetComponent<dfSprite>().RelativePosition.x < 180) || (bi.GetComponent<dfSprite>().RelativePosition.x > 200 && bi.GetComponent<dfSprite>().RelativePosition.x <= 210)) { GameObject.Find("good").GetComponent<dfTweenVector2>().Play(); Data.check_play_hieuung = 2; Data.score += 30*level; Data.good++;  Music.instance.play_audio(Music.instance.good); Instantiate(hieuung, hieuung.transform.position, hieuung.transform.rotation);}
                         if (bi.GetComponent<dfSprite>().RelativePosition.x >= 180)
                             if (bi.GetComponent<dfSprite>().RelativePosition.x <= 200)
                             {
                                 GameObject.Find("perfect").GetComponent<dfTweenVector2>().Play(); Data.check_play_hieuung = 1; Data.score += 50*level; Data.perfect++; Music.instance.play_audio(Music.instance.per); Music.instance.play_audio(Music.instance.per2);
                                 Instantiate(hieuung, hieuung.transform.position, hieuung.transform.rotation);
                             }
                         // Each hit inside the window sets the jump animation flag, whatever its
                         // band.
                         ani.SetBool("nhay", true);
                     }
                     else
                     {
                         // Ball outside the window: counted as a miss and stops further space
                         // grading this round.
                         GameObject.Find("miss").GetComponent<dfTweenVector2>().Play();
                         Data.check_play_hieuung = 5;
                         state_hoanthanh = 1;
                         ani.SetBool("nhay", false);
                         Data.miss++;
                         Music.instance.play_audio(Music.instance.miss);
                     }   
                  else
                  {
                      GameObject.Find("miss").GetComponent<dfTweenVector2>().Play();
                      Data.check_play_hieuung = 5;
                      state_hoanthanh = 1;
                      ani.SetBool("nhay", false);
                      Data.miss++;
                      Music.instance.play_audio(Music.instance.miss);
                  }   
                    // The button frame stays hidden until the round-end block shows it again.
                    khung_nut.SetActive(false);
                }
                else
                {
                    // Space pressed before all level directions were matched also counts as a
                    // miss.
                    GameObject.Find("miss").GetComponent<dfTweenVector2>().Play();
                    Data.check_play_hieuung = 5;
                    state_hoanthanh = 1;
                    ani.SetBool("nhay", false);
                   
                    Data.miss++;
                    Music.instance.play_audio(Music.instance.miss);
                    khung_nut.SetActive(false);
                }
                
            }

            // Round end: the ball has wrapped past x 275 after dipping below x 10. Once
            // Data.check_over is set, no further rounds are closed.
            if (bi.GetComponent<dfSprite>().RelativePosition.x > 275 && check_xongluot && !Data.check_over)
            {
                
                khung_nut.SetActive(true);
                check_xongluot = false;
                creat();
                if (state_hoanthanh == 2)
                {
                    creat();
                    // On success, the next slot (index level) is revealed and level grows. For
                    // example, level 3 shows numbers[3] and becomes 4. At level 10 it falls back
                    // to 5 and hides slots 5-9.
                    if (level != 10) numbers[level].SetActive(true);
                   
                    if (level == 10) { level = 5; numbers[5].SetActive(false); numbers[6].SetActive(false); numbers[7].SetActive(false); numbers[8].SetActive(false); numbers[9].SetActive(false); }
                    else level++;
                    
                    
                }
                else
                {
                    // state_hoanthanh 0 means space was never pressed, so the miss is counted
                    // here. Other misses were already counted at the press.
                    if (state_hoanthanh == 0)
                    {
                        GameObject.Find("miss").GetComponent<dfTweenVector2>().Play();
                        Data.check_play_hieuung = 5;
                         Music.instance.play_audio(Music.instance.miss);
                    }
                    // On failure, level drops by two but not below 1, hiding the slots that fall
                    // out of range. For example, level 5 becomes 3 and hides numbers[3] and
                    // numbers[4]; level 1 stays at 1.
                    if (level > 2)
                    {
                        level -= 2;
                        numbers[level].SetActive(false);
                        numbers[level + 1].SetActive(false);
                    }
                    else if (level == 2) { level--; numbers[level].SetActive(false);} 
                    ani.SetBool("nhay", false);
                    if (state_hoanthanh == 0) Data.miss ++;
                }
                // Per-round flags are cleared so a press from this round cannot be graded in the
                // next.
                check_bamxong = false;
                check_space = false;
                check_nut = false;
                state_hoanthanh = 0;
            }
          
            if (bi.GetComponent<dfSprite>().RelativePosition.x < 10 && !check_xongluot)
            {
                check_xongluot = true;
            }

        }
	}

    /// <summary>
    /// Starts a fresh round's codes: it resets dem, rerolls all ten slots, restores each sprite
    /// name and reapplies the rotations.
    /// </summary>
    void creat()
    {
        dem = 0; 
        for (int a = 0; a < 10; a++)
        {
            states[a] = UnityEngine.Random.Range(1, 5);
            numbers[a].GetComponent<dfSprite>().SpriteName = "nvpfgdfgdfgdack";
        }
        for (int a = 0; a < 10; a++)
        {
            if (states[a] == 1) numbers[a].transform.rotation = Quaternion.Euler(0, 0, 0);
            if (states[a] == 2) numbers[a].transform.rotation = Quaternion.Euler(0, 0, -90);
            if (states[a] == 3) numbers[a].transform.rotation = Quaternion.Euler(0, 0, -180);
            if (states[a] == 4) numbers[a].transform.rotation = Quaternion.Euler(0, 0, 90);
        } 
    }
}
