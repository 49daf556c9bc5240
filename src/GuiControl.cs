/*
 * Handles clicks in the gameplay scene's UI. Space is forwarded to Control only while state_game
 * is 1. Home and menu hide the banner and load Select, and the replay button reloads GamePlay.
 */
using UnityEngine;

public class GuiControl : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

   public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {
       // Sets only the flag; Control.Update grades the press on its next frame and clears it.
       if (control.name == "Bt_space" && Control.state_game == 1) Control.check_space = true;
       if (control.name == "Bt_home") { GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner(); Music.instance.play_audio(Music.instance.click); Application.LoadLevel("Select"); }
       if (control.name == "Bt_menu") { GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner(); Application.LoadLevel("Select"); Music.instance.play_audio(Music.instance.click); }
       if (control.name == "Bt_choilai") { Music.instance.play_audio(Music.instance.click); Application.LoadLevel("GamePlay"); }
    }
   
}
