using UnityEngine;

public class PlayerName : MonoBehaviour 
{
	//Takes the player name typed into the test field in the Title Screen
	//Uploads the player name into the point manager for the High Score screen 

	public string playerName; 
	public Rect rectangle; 

	private Vector3 textFieldLocation;
	public Transform textBox;

	void Start()
	{
	}

	void Update () 
	{
		// This is called every frame, so the object survives each scene load until
		// OnLevelWasLoaded destroys it.
		DontDestroyOnLoad(gameObject); //Prevents the destruction of the object when a new level is loaded
		playerName = playerName.ToUpper(); 
	}

	void OnGUI()
	{
		//Text field with a 3 char limit to type in the player name 
		rectangle = new Rect(Screen.width/2 - 25, Screen.height/2 + 70, 50, 20);
		// GUI.TextField limits input to 3 characters. The value is upper-cased in Update, not
		// here, because the ToUpper result on the next line is thrown away.
		playerName = GUI.TextField(rectangle, playerName, 3); //Player name is set to the test field 
		playerName.ToUpper(); 
	}

	void OnLevelWasLoaded(int level)
	{
		//Points data needs to be transferred to the player name data 
		if(level == 1)
		{
			GameObject.Find ("PointsManager").GetComponent<PointsData>().playerName = playerName; 
			Destroy(gameObject); 
		}
	}
}
