using UnityEngine;

public class PointsData : MonoBehaviour 
{
	public int points;
	public string playerName; 
	public static PointsData pointsController; 
	private GameController gameController;  

	void Awake()
	{
		// This static field is never assigned, so only the first branch runs here.
		if(pointsController == null)
		{
			DontDestroyOnLoad(gameObject); 
		}
		else if(pointsController != this)
		{
			Destroy(gameObject); 
		}
		// PlayerTeam exists only in the battle scene. In other scenes gameController stays null
		// and points keep their last value.
		if(GameObject.Find("PlayerTeam") != null)
		{
			gameController = GameObject.Find("PlayerTeam").GetComponent<GameController>();
		}
	}
	
	void Update () 
	{
		if(gameController != null) 
		{
			// Points are copied from the game controller every frame, so the value that survives
			// the scene change is the last one copied.
			points = gameController.points;
		}
	}
}
