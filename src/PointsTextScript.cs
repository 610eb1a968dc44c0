/*
 * Shows the running total from the PointsManager's PointsData on the PointsText mesh, refreshed
 * every frame.
 */
using UnityEngine;

public class PointsTextScript : MonoBehaviour 
{
	private PointsData pointsScript; 
	public TextMesh pointsText; 

	void Start () 
	{
		pointsText = GameObject.Find("PointsText").GetComponent<TextMesh>();
		pointsScript = GameObject.Find ("PointsManager").GetComponent<PointsData>(); 
	}

	void Update () 
	{
		pointsText.text = "Points: " + pointsScript.points.ToString();
	}
}
