using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Returns to the menu on escape or after 1200 frames.
/// </summary>
public class creditsTimer : MonoBehaviour {

	public int timer;

	// Use this for initialization
	void Start () {

		timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp("escape"))
		{
			SceneManager.LoadScene("menu");
		}
		timer += 1;
		// Frame-based; at 60 fps 1200 frames is 20 seconds, faster machines finish sooner.
		if(timer >= 1200)
		{
			SceneManager.LoadScene("menu");
		}
	}
}
