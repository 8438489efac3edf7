using UnityEngine;

/// <summary>
/// Empty room component; it has no behaviour of its own to rely on.
/// </summary>
public class BaseRoom : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
}
