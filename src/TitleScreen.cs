using UnityEngine;

public class TitleScreen : MonoBehaviour 
{
	public PlayerName nameScript;
	
	void Start()
	{
	}
	
	void Update () 
	{
	}
	
	void OnMouseDown()
	{
		//Ensures player has a valid name before loading the gamer level 
		//Player name can be anything but empty string 
		if(nameScript.playerName != string.Empty)
		{
			Application.LoadLevel("TrinityScene");
		}
	}
}
