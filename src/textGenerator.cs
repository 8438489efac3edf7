/*
 * After 180 frames, each Update writes a random sum such as 3 + 5 = 8 into the math prefab's
 * TextMesh and spawns it at a random x.
 */
using UnityEngine;

public class textGenerator : MonoBehaviour {
	public GameObject maths;
	public int timer;
	// Use this for initialization
	void Start () {
        timer = 0;

        maths = (GameObject)Resources.Load("math",typeof(GameObject));
        
	}
	
	// Update is called once per frame
	void Update () {
        timer += 1;
        if(timer >= 180)
        {

        // The integer Range excludes its maximum, so operands are 1 to 8.
        int first = Random.Range(1, 9);
        int second = Random.Range(1, 9);
        float x = Random.Range(-3f, 5f);
             string sum = first+" + "+second+" = "+(first+second);
         Vector3 pos = new Vector3(x, 1.78f, 2.6f);
             maths.GetComponentInChildren<TextMesh>().text = sum;
             Instantiate(maths, pos, Quaternion.identity);
        }
	}
}
