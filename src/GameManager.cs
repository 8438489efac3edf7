using UnityEngine;

/// <summary>
/// Holds room numbers but nothing reads or writes them yet.
/// </summary>
public class GameManager : MonoBehaviour
{
	int currentRoom; //current room for player
	int nextRoom;
	// Use this for initialization

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
