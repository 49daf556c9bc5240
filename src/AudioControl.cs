using UnityEngine;

public class AudioControl : MonoBehaviour {
    public static AudioControl controll;
    public AudioClip click;
	// Use this for initialization
	void Start () {
        controll = this;
	}

    public void clickButton()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
    }
}
