using UnityEngine;
using UnityEngine.SceneManagement;

public class closet2 : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}
	/// <summary>
	/// Any collider entering loads artTeacher; there is no tag check.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision)
	{
		SceneManager.LoadScene("artTeacher");
	}
	// Update is called once per frame
	void Update()
	{

	}
}
