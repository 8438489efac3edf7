using UnityEngine;
using UnityEngine.SceneManagement;

public class mathRoom : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
	/// <summary>
	/// Any collider entering loads endRoom; there is no tag check.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision)
	{
        SceneManager.LoadScene("endRoom");
	}
	// Update is called once per frame
	void Update()
    {
        
    }
}
