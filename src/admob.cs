/*
 * Handles the Escape key by scene. On Menu it quits the application. On Select it mirrors
 * SelectControl's back button: it returns to Menu when the difficulty panel is closed, otherwise
 * it hides the panel, but without storing the scroller index.
 */
using UnityEngine;

public class admob : MonoBehaviour {

    private bool check_show = true;
	void Start () {
	    
	    
	}
	
	// Update is called once per frame
	void Update () {
	    if (Application.loadedLevelName == "Menu" && Input.GetKeyDown(KeyCode.Escape)) {Application.Quit();}
        if (Application.loadedLevelName == "Select" && Input.GetKeyDown(KeyCode.Escape)) {if (Data.state_select == 0) { GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner(); Application.LoadLevel("Menu"); } else { GameObject.Find("DOKHO").GetComponent<dfPanel>().RelativePosition = new Vector3( -11, -1000, 0); Data.state_select = 0; } }
	}
}
