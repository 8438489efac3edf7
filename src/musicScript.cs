/*
 * Keeps one music player alive across scenes. The static flag lets only the first instance play
 * and survive loads, and entering the scene named Upgraded stops it and clears the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class musicScript : MonoBehaviour {
    static bool AudioBegin = false;
	// Use this for initialization
	void Start () {
		
	}
	void Awake()
    {
        if (!AudioBegin)
        {
            GetComponent<AudioSource>().Play();
            DontDestroyOnLoad(gameObject);
            AudioBegin = true;
        }
    }
	// Update is called once per frame
	void Update () {
		if (SceneManager.GetActiveScene().name == "Upgraded")
        {
            GetComponent<AudioSource>().Stop();
            AudioBegin = false;
        }
        
	}
}
