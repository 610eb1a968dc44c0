using UnityEngine;

public class HighScoreScreenExit : MonoBehaviour 
{
	public KeyCode exit;
	public KeyCode reset;
	public BoardPointsTextScript points; 

	void Start()
	{
		// If no key is pressed first, the title loads automatically after 5 seconds.
		Invoke("LoadTitle", 5.0f); 
	}
	
	void Update () 
	{
		if(Input.GetKey(exit)) //Exits to the Title Screen 
		{
			//sets the new scores in the player prefs 
			points.StoreScores();
			//Destroys the points manager that stores points and player names 
			Destroy(GameObject.Find("PointsManager")); 

			Application.LoadLevel("Title");
		}
		if(Input.GetKey(reset))
		{
			// Clears every PlayerPrefs key, not only the high scores, and rebuilds the board from
			// the defaults, so storing it later does not bring the deleted scores back.
			PlayerPrefs.DeleteAll();
			points.RankScore();
			print ("delete"); 
		}
	}
	
	//Once the screen has been on for 5 seconds automatically loads the title screen 
	private void LoadTitle()
	{
		//sets the new scores in the player prefs 
		points.StoreScores();
		//Destroys the points manager that stores points and player names 
		Destroy(GameObject.Find("PointsManager")); 

		Application.LoadLevel("Title"); 


	}
}
