using UnityEngine;

public class ExitScript : MonoBehaviour 
{
	public KeyCode exit;
	public knightScript knight; 
	public mageScript mage;
	public healerScript healer; 

	void Start()
	{
	}

	void Update () 
	{
		// GetKey is true for as long as the key is held, so LoadLevel may be called on more than
		// one frame.
		if(Input.GetKey(exit)) //Exits to the High Score Screen 
		{
			Application.LoadLevel("High Score");
		}

		//Player loses if Knight and Mage are both dead 
		//Loads High Score Screen 
		if(knight.hp <= 0 && mage.hp <= 0) 
		{
			Application.LoadLevel("High Score"); 
		}

	}
}
