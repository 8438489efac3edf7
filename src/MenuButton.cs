/*
 * Loads the bedroom scene when the NextScene handler is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MenuButton : MonoBehaviour
{
	public void NextScene()
	{
		SceneManager.LoadScene("BedRoomScene");
		print("test");
	}
}
