using UnityEngine;

public class Xoa : MonoBehaviour
{
    public float time;
	// Use this for initialization
	void Start () {
	    // Removes this object time seconds after it starts.
	    Destroy(gameObject, time);
	}
}
