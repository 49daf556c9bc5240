/*
 * Draws four invisible buttons that post direction codes 1-4 into Control.kq and raise
 * Control.check_nut for Control.Update to consume. Each frame it also counts the displayed score
 * up toward Data.score. Once Music sets Data.check_over, it fills the results labels and stores a
 * new best in the PlayerPrefs key "score".
 */
using UnityEngine;

public class GuiGameplay : MonoBehaviour
{
    private float score_new;
    private int h_score;
	// Use this for initialization
	void Start () {
         score_new = 0;
        // Best score from earlier runs, 0 if never saved.
        h_score = PlayerPrefs.GetInt("score", 0);
        GameObject.Find("Tenbaihat").GetComponent<dfLabel>().Text = Music.music.name + "";
	}

    void OnGUI()
    {
        // A clear background makes the IMGUI buttons below invisible touch areas.
        GUI.backgroundColor = Color.clear;
        if (GUI.Button(new Rect(0, 334f, 80, 80), ""))
        {
            Control.kq = 1;
            Control.check_nut = true;
        }
        if (GUI.Button(new Rect(71f, 265f, 80, 80), ""))
        {
            Control.kq = 2;
            Control.check_nut = true;
        }
        if (GUI.Button(new Rect(143f, 336f, 80, 80), ""))
        {
            Control.kq = 3;
            Control.check_nut = true;
        }
        if (GUI.Button(new Rect(67f, 404f, 80, 80), ""))
        {
            Control.kq = 4;
            Control.check_nut = true;
        }
    }
    void Update()
    {
        GameObject.Find("Score").GetComponent<dfLabel>().Text = (int)score_new +"";
        GameObject.Find("diaxoay").transform.Rotate(0, 0, 7);
        // The display climbs by one quarter of the score per second, so it catches up in about 4
        // seconds. For example, with a score of 400 it rises 100 per second.
        if ((int)score_new < Data.score) score_new += Time.deltaTime * Data.score/4 ;
        if (Data.check_over)
        {
            GameObject.Find("lb_p").GetComponent<dfLabel>().Text = Data.perfect + "";
            GameObject.Find("lb_g").GetComponent<dfLabel>().Text = Data.good + "";
            GameObject.Find("lb_gr").GetComponent<dfLabel>().Text = Data.great + "";
            GameObject.Find("lb_bad").GetComponent<dfLabel>().Text = Data.bad + "";
            GameObject.Find("lb_miss").GetComponent<dfLabel>().Text = Data.miss + "";
            GameObject.Find("lb_score").GetComponent<dfLabel>().Text = Data.score + "";
            // Saved only when beaten, so the stored best never decreases.
            if (Data.score > h_score)
            {
                h_score = Data.score;
                PlayerPrefs.SetInt("score", h_score);
            }
            GameObject.Find("lb_hscore").GetComponent<dfLabel>().Text = h_score + "";
            
        }
    }
}
