/*
 * Drives the menu scene. Awake forces an 800x480 fullscreen resolution and disables screen sleep.
 * Update spins the object named xoay, and the play button plays a click, hides the banner and
 * loads Select.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour {
    private bool check_screen;
	// Use this for initialization
	void Start () {
	
	}

    void Awake()
    {
        // check_screen is a per-instance field, so this guard only prevents repeats within one
        // instance.
        if (!check_screen)
        {
          
            Screen.SetResolution(800, 480, true);
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            check_screen = true;
        }
    }

	// Update is called once per frame
	void Update () {
        GameObject.Find("xoay").transform.Rotate(0, 0, 5);
	}

        public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
        {
	      AudioControl.controll.clickButton();
           if (control.name == "Bt_play") { GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();  Application.LoadLevel("Select");}
        }
}
