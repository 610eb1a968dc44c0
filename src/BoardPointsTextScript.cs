/*
 * Builds a six-slot leaderboard from five PlayerPrefs entries (or fixed defaults when unset) plus
 * the current run's name and points from PointsData. RankScore fills and sorts both arrays, Update
 * shows the top five, and StoreScores saves them. RankScore must therefore run first, as Start
 * ensures.
 */
using UnityEngine;

public class BoardPointsTextScript : MonoBehaviour 
{
	private PointsData pointsScript;
	public TextMesh pointsText;
	/// <summary>
	/// Parallel arrays: names[i] belongs to scores[i]. After RankScore, index 5 holds the highest
	/// score and index 0 the lowest, which is never shown or stored.
	/// </summary>
	public string[] names = new string[6];
	public int[] scores = new int[6];

	void Start () 
	{
		pointsText = GameObject.Find ("BoardPointsText").GetComponent<TextMesh>();
		pointsScript = GameObject.Find ("PointsManager").GetComponent<PointsData>(); 
		RankScore(); 
	}

	void Update () 
	{
		pointsText.text = names[5] + ": " + scores[5] + "\n" + names[4] + ": " + scores[4] + "\n" + names[3] + ": " + scores[3] + "\n" + 
						  names[2] + ": " + scores[2] + "\n" + names[1] + ": " + scores[1];
	}

	public void RankScore()
	{
		names[0] = PlayerPrefs.GetString("firstName", "ACE"); 
		names[1] = PlayerPrefs.GetString("secondName", "JOE");
		names[2] = PlayerPrefs.GetString("thirdName", "FOO");
		names[3] = PlayerPrefs.GetString("fourthName", "BAR");
		names[4] = PlayerPrefs.GetString("fifthName", "PWN");
		names[5] = pointsScript.playerName;

		scores[0] = PlayerPrefs.GetInt("firstScore", 100000);
		scores[1] = PlayerPrefs.GetInt("secondScore", 90000);
		scores[2] = PlayerPrefs.GetInt("thirdScore", 80000);
		scores[3] = PlayerPrefs.GetInt("fourthScore", 70000);
		scores[4] = PlayerPrefs.GetInt("fifthScore", 60000);
		scores[5] = pointsScript.points; 
		
		// Example with the defaults and 75000 points: the ascending order is 60000, 70000, 75000,
		// 80000, 90000, 100000, so the 60000 entry drops off.
		BubbleSort(names, scores);	
	}

	private void BubbleSort(string[] aNames, int[] aScores)
	{
		for(int i = 0; i < aScores.Length - 1; i++)
		{
			for(int j = 0; j < aScores.Length - 1-i; j++)
			{
				// The strict comparison keeps equal scores in input order, so a run that ties a
				// saved score ranks above it.
				if(aScores[j+1] < aScores[j]) //Sorts from small to large
				{
					//Swapping scores
					int temp; //store the scores in an integer
					temp = aScores[j];
					aScores[j] = aScores[j+1];
					aScores[j+1] = temp; 

					//Swapping names
					string tempName; 
					tempName = aNames[j];
					aNames[j] = aNames[j+1];
					aNames[j+1] = tempName;
				}
			}
		}
	}

	//Store scores in the player prefs
	public void StoreScores()
	{
		// Writes indices 5 down to 1 into first through fifth, matching the order Update displays.
		PlayerPrefs.SetInt("fifthScore", scores[1]); 
		PlayerPrefs.SetInt("fourthScore", scores[2]); 
		PlayerPrefs.SetInt("thirdScore", scores[3]); 
		PlayerPrefs.SetInt("secondScore", scores[4]); 
		PlayerPrefs.SetInt("firstScore", scores[5]);

		PlayerPrefs.SetString("fifthName", names[1]); 
		PlayerPrefs.SetString("fourthName", names[2]); 
		PlayerPrefs.SetString("thirdName", names[3]); 
		PlayerPrefs.SetString("secondName", names[4]); 
		PlayerPrefs.SetString("firstName", names[5]);

		PlayerPrefs.Save();
	}
}
