using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Escape returns to menu, or quits when already there.
/// </summary>
public class exitScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp("escape"))
		{
			if(SceneManager.GetActiveScene().name == "menu")
			{
				print("in menu");
				// Quit does nothing in the editor, so the menu is reloaded instead.
				Application.Quit();
			}
			SceneManager.LoadScene("menu");
		}
	}
}
