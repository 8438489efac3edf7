using UnityEngine;
using UnityEngine.SceneManagement;

public class fingerPaint : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
	/// <summary>
	/// Any collider entering loads wackyHall; there is no tag check.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision)
	{
        SceneManager.LoadScene("wackyHall");
	}
	// Update is called once per frame
	void Update()
    {
        
    }
}
