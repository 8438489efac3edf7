using UnityEngine;
using UnityEngine.SceneManagement;

public class gymDoor : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
	/// <summary>
	/// Any collider entering loads closet2; there is no tag check.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision)
	{
        SceneManager.LoadScene("closet2");
	}
	// Update is called once per frame
	void Update()
    {
        
    }
}
