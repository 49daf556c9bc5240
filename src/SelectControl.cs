/*
 * Runs song and difficulty selection. Start restores the coverflow to the index saved in
 * Data.scroller_index. Arrow buttons step the index between 0 and 12. A song button counts only
 * when the coverflow is centered on its own index; it then records Data.bh and opens the
 * difficulty panel by setting state_select to 1. Difficulty buttons set Data.dokho and load
 * GamePlay. The back button closes the panel if open, otherwise it returns to Menu.
 */
using UnityEngine;

public class SelectControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	      // Returning from a round or the menu shows the song last browsed.
	      GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex = Data.scroller_index;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {
	      // Every click plays the click sound, including clicks that change nothing.
	      AudioControl.controll.clickButton();
        // Next stops at 12 and back stops at 0, so the index stays in 0..12.
        if (control.name == "bt_nextbh") {if (GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex < 12) GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex++;}
        
        if (control.name == "Bt_backbh") {if (GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex > 0) GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex--;}

        // Song N maps to index N - 1. Tapping bh3 while the coverflow sits at index 1 does
        // nothing.
        if (control.name == "bh1" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 0) {Data.bh = 1; GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1;}
        if (control.name == "bh2" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 1) { Data.bh = 2; GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1;}
        if (control.name == "bh3" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 2) { Data.bh = 3; GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1;}
        if (control.name == "bh4" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 3) { Data.bh = 4; GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1;}
        if (control.name == "bh5" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 4) { Data.bh = 5;  GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1; }
        if (control.name == "bh6" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 5) { Data.bh = 6;  GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1; }
        if (control.name == "bh7" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 6) { Data.bh = 7;  GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1; }
        if (control.name == "bh8" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 7) { Data.bh = 8;  GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1; }
        if (control.name == "bh9" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 8) { Data.bh = 9;  GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1; }
        if (control.name == "bh10" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 9) {Data.bh = 10; GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1; }
	    if (control.name == "bh11" && GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex == 10) {Data.bh = 11; GameObject.Find("DOKHO").GetComponent<dfTweenVector3>().Play(); Data.state_select = 1; }
        // The index is saved first. Then, with the panel closed (state_select 0), back goes to
        // Menu; with it open, the panel is moved off screen to y -1000 and the state reset.
        if (control.name == "Bt_back") {Data.scroller_index = GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex;  if (Data.state_select == 0) { GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner(); Application.LoadLevel("Menu"); } else { GameObject.Find("DOKHO").GetComponent<dfPanel>().RelativePosition = new Vector3( -11, -1000, 0); Data.state_select = 0; } }
        // Difficulties map easy, normal and hardest to 1, 2 and 3. The index assignment after
        // LoadLevel still runs, because the call returns before the scene actually changes.
        if (control.name == "easy") { Data.state_select = 0; Data.dokho = 1;  GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner(); Application.LoadLevel("GamePlay"); Data.scroller_index = GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex; }
        if (control.name == "normal") { Data.state_select = 0; Data.dokho = 2;  GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner(); Application.LoadLevel("GamePlay"); Data.scroller_index = GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex; }  
        if (control.name == "hardest") { Data.state_select = 0; Data.dokho = 3;  GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner(); Application.LoadLevel("GamePlay"); Data.scroller_index = GameObject.Find("Scroller").GetComponent<dfCoverflow>().selectedIndex; }
       
    }
}
