using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Counts down timeToChange in 0.1 s steps, then loads credits.
/// </summary>
public class jumpToCreditsAfterTime : MonoBehaviour {
    public float timeToChange;
    IEnumerator DelayLoadLevel() { //Automatic delay code, don't mess too much
        do
        {
            // Decremented before waiting, so a value of 0.25 still takes three ticks, 0.3 s.
            timeToChange -= .1f;
            yield return new WaitForSeconds(.1f);
        } while (timeToChange > 0);
        UnityEngine.SceneManagement.SceneManager.LoadScene("credits");
    }
    // Use this for initialization
    void Start () {
        StartCoroutine(DelayLoadLevel());
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
