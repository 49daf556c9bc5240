/*
 * Picks the song clip from Data.bh, plays it once and publishes itself as Music.instance. Other
 * scripts use instance to play effect sounds through play_audio. Update advances a progress bar
 * and the elapsed and total time labels. When elapsed reaches the clip length, it ends the game
 * once: it sets Data.check_over, which stops Control's rounds and fills GuiGameplay's results.
 * Afterward, an interstitial is shown 2 seconds later if loaded, and two buttons appear 5 seconds
 * later.
 */
using UnityEngine;


public class Music : MonoBehaviour {
    public AudioClip music1;
    public AudioClip music2;
    public AudioClip music3;
    public AudioClip music4;
    public AudioClip music5;
    public AudioClip music6;
    public AudioClip music7;
    public AudioClip music8;
    public AudioClip music9;
    public AudioClip music10;
    public AudioClip music11;
    public AudioClip nhacnutcach;
    public AudioClip miss;
    public AudioClip batdau;
    public AudioClip ketthuc;
    public AudioClip click;
    public AudioClip bad;
    public AudioClip good;
    public AudioClip per;
    public AudioClip per2;

    /// <summary>
    /// Static so GuiGameplay can show the current song's name.
    /// </summary>
    public static AudioClip music;
 
    private float   seconds;
    private float elapsed;
    private int   s;
    private int t;
    private bool  check;
    public static Music instance;
    public  GameObject   thanhchay;

    private float time_ad;
    private bool check_ad;
    private float  time_thua; private bool check_thua;
    public GameObject nut;
    public GameObject nut1;
    public void play_audio(AudioClip clip)
    {
        // PlayOneShot lets effects overlap the song on the same AudioSource instead of replacing
        // it.
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
	// Use this for initialization
	void Start () {
        nut.SetActive(false);
        nut1.SetActive(false);
	    time_ad = 0;
	    check_ad = false;
	    time_thua = 0; check_thua = false;
        // instance is assigned only here, so other scripts' play_audio calls depend on this Start
        // having run.
        instance = this;
        // Song numbers 1 to 11 map to clips; any other bh leaves music unchanged.
        if (Data.bh == 1) music = music1;
        if (Data.bh == 2) music = music2;
        if (Data.bh == 3) music = music3;
        if (Data.bh == 4) music = music4;
        if (Data.bh == 5) music = music5;
        if (Data.bh == 6) music = music6;
        if (Data.bh == 7) music = music7;
        if (Data.bh == 8) music = music8;
        if (Data.bh == 9) music = music9;
        if (Data.bh == 10) music = music10;
        if (Data.bh == 11) music = music11;

        GetComponent<AudioSource>().PlayOneShot(music);
        s = 0;
        seconds = 0;
        elapsed = 0;
        t = 0;
		check = true;
    }
	
	// Update is called once per frame
	void Update () {

	    // Armed at game over; waits 2 seconds, then shows the interstitial only if loaded and
	    // disarms.
	    if (check_ad)
	    {
           
            time_ad += Time.deltaTime;
            if (time_ad > 2)
            {
                if (GameObject.Find("Admob").GetComponent<AdmobControl>().interstitial.IsLoaded()) GameObject.Find("Admob").GetComponent<AdmobControl>().interstitial.Show();
                check_ad = false;
            }
	    }

	    // Armed at game over; after 5 seconds it shows both buttons once.
	    if (check_thua)
	    {
	        time_thua += Time.deltaTime;
	        if (time_thua > 5)
	        {
	            nut.SetActive(true);
	            nut1.SetActive(true); 
	            check_thua = false; 
	        }
            
	    }

		if (elapsed < music.length) elapsed += Time.deltaTime;
        // Bar width is proportional to progress, capped at 147. For example, half the song gives
        // (int)(0.5 * 147) = 73.
        thanhchay.GetComponent<dfSprite>().Size = new Vector2((int)((elapsed / music.length)*147), 16);
		if (elapsed < music.length) 
        {
          seconds += Time.deltaTime;
          // Seconds wrap at 60 into the minute counter t, and s keeps the whole seconds.
          if (seconds >= 60) {  seconds = 0;t++; }
          s = (int)seconds;
			// Total length as m:ss. For example, 185 seconds shows 3:05.
			GameObject.Find("timetong").GetComponent<dfLabel>().Text = (int)(music.length / 60) + ":" + ((int)(music.length % 60)).ToString("00");
			if (t<0) 
                    {
						if (s < 10) {GameObject.Find("timechay").GetComponent<dfLabel>().Text = "00:0"  + s;}
						else GameObject.Find("timechay").GetComponent<dfLabel>().Text = "00:"  + s;
					}
				else{ 
						// Elapsed time with a zero-padded minute digit. For example, t = 1 and s =
						// 7 gives 01:07.
						if (s < 10) {GameObject.Find("timechay").GetComponent<dfLabel>().Text = "0" + t + ":0"  + s;}
						else GameObject.Find("timechay").GetComponent<dfLabel>().Text = "0" + t + ":"  + s;
					}
		}  else if (check){ check = false; Data.check_over = true; GameObject.Find("GameOVer").GetComponent<dfTweenVector3>().Play(); GameObject.Find("Nv").GetComponent<Animator>().SetBool("nhay", false); instance.play_audio(instance.ketthuc); GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner(); check_ad = true; check_thua = true; }
	}
}
