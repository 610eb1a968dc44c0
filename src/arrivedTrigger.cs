/*
 * When any 2D collider enters, marks the positionTrigger as arrived at once. After 0.08 seconds it
 * clears GameController's playerBlock, clicked, left and right flags.
 */
using UnityEngine;
using System.Collections;

public class arrivedTrigger : MonoBehaviour 
{
	private trigger triggerScript;
	private GameController gameController; 

	void Start()
	{
		triggerScript = GameObject.Find("positionTrigger").GetComponent<trigger>();
		gameController = GameObject.Find ("PlayerTeam").GetComponent<GameController>();
	}

	void Update () 
	{
	}

	void OnTriggerEnter2D(Collider2D playerChar)
	{
		StartCoroutine(wait(0.08f));
		triggerScript.arrived = true;
	}

	IEnumerator wait(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		gameController.playerBlock = false; 
		gameController.clicked = false;
		if(gameController.left)
		{
			gameController.left = false; 
		}
		if (gameController.right)
		{
			gameController.right = false; 
		}
	}
}
