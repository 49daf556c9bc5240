using UnityEngine;

public class Thunho : MonoBehaviour
{
    private float time;
    public int check;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Each instance watches its own check code. After more than 1.35 s it stops its tween and
	    // clears the shared code to 0.
	    if (Data.check_play_hieuung == check)
	    {
	        time += Time.deltaTime;
	        if (time > 1.35f)
	        {
                 GetComponent<dfTweenVector2>().Stop();
	             time = 0;
                 Data.check_play_hieuung = 0;
	        }
	    }
	}
}
