/*
 * Records which party character enters this 2D trigger area, using the same numbering as
 * GameController.playerNum: 0 knight, 1 mage, 2 healer.
 */
using UnityEngine;

public class trigger : MonoBehaviour {
	
	private GameController controllerScript;
	
	private knightScript knight;
	private mageScript mage;
	private healerScript healer;
	
	public bool arrived = false;
	
	public int playerNum;
	
	// Use this for initialization
	void Start () {
		controllerScript = GameObject.Find ("PlayerTeam").GetComponent<GameController>();
		knight = GameObject.Find ("knight").GetComponent<knightScript>();
		mage = GameObject.Find ("mage").GetComponent<mageScript>();
		healer = GameObject.Find ("healer").GetComponent<healerScript>();
	}
	
	void OnTriggerEnter2D(Collider2D playerChar) {

		// Entries are ignored until arrived is true. The tag must match exactly, so an object with
		// any other tag leaves playerNum unchanged.
		if (arrived == true){
			if(playerChar.gameObject.tag == "knight") {
				playerNum = 0;
			}
			if(playerChar.gameObject.tag == "mage") {
				playerNum = 1;
			}
			if(playerChar.gameObject.tag == "healer") {
				playerNum = 2;
			}
		}
	}
}
