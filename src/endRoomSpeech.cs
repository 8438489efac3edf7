/*
 * Shows the quiz count on the end screen and, after timeToChange seconds, loads the good or bad
 * ending. The text and the branch both read Character's static count, and more than four quizzes
 * counts as a pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class endRoomSpeech : MonoBehaviour {
    private Text textObj;
    public float timeToChange;
    float secondsLeft;
    IEnumerator DelayLoadLevel(float seconds) {
        // Counts whole seconds: 3.5 waits four seconds (2.5, 1.5, 0.5, -0.5), and zero still waits
        // one second.
        secondsLeft = seconds;
        do
        {
            yield return new WaitForSeconds(1);
            secondsLeft -= 1;
        } while (secondsLeft > 0);
        if(Character.getQuizNum()>4)
        {
        UnityEngine.SceneManagement.SceneManager.LoadScene("endSceneGood");

        }
        else{
        UnityEngine.SceneManagement.SceneManager.LoadScene("endSceneBad");
        }
       
    }
    // Use this for initialization
    void Start () {
        StartCoroutine(DelayLoadLevel(timeToChange));
        int count = Character.getQuizNum();
        // Needs an active inventoryHeader/mover/Text object with a Text component.
        textObj = GameObject.Find("inventoryHeader/mover/Text").GetComponent<Text>();
        textObj.text = "You found : " + count + " quizzes";
        textObj.text += "\n\n\n ";
        if(count > 4)
        {
           textObj.text += "That means you pass"; 
           
        }
        else
        {
           textObj.text += "That means you failed"; 
        }
    }
	
	void Awake()
    {

    }
	// Update is called once per frame
	void Update () {
		
	}
}
