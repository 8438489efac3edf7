using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Door that opens only after a wait counted in frames.
/// </summary>
public class teachRoomDoor : MonoBehaviour {
    public int timeToUnlock;
    public void OnTriggerEnter2D(Collider2D collision)
	{
        // Frame-counted; 600 frames is 10 seconds at 60 fps, and before that touches do nothing.
        if(timeToUnlock >= 600)
        {
        SceneManager.LoadScene("closet_scene");

        }
		
	}
	// Use this for initialization
	void Start () {
        timeToUnlock = 0;
    }
	
	// Update is called once per frame
	void Update () {
        timeToUnlock += 1;
	}
}
