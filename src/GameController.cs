/*
 * Runs the three-character player party: arrow keys rotate which character stands in front, and
 * Space makes that character act. The index playerNum (0 knight, 1 mage, 2 healer) picks the
 * character that acts in attackCall, takes hits in playerTakeDamage and is moved to the front slot
 * in Update. leftChange and rightChange rotate the index and set clicked plus a direction flag,
 * which lets Update start moving the characters. Start finds the characters and the enemy by
 * object name.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
	
	private knightScript knight;
	private mageScript mage;
	private healerScript healer;
	private enemyController enemy;
	private trigger leadTrigger;
	public char attacker;
	/// <summary>
	/// Index of the front character: 0 knight, 1 mage, 2 healer. Any other value makes every switch
	/// and slot branch do nothing.
	/// </summary>
	public int playerNum;
	
	public bool clicked = false;
	public bool left = false;
	public bool right = false;
	
	/// <summary>
	/// Set by the first arrow press; while true, Update ignores the arrow keys and Space.
	/// </summary>
	public bool playerBlock = false;
	
	/// <summary>
	/// Units per second for MoveTowards; at 3.0 and 60 frames a second, each character moves at
	/// most 0.05 units per frame.
	/// </summary>
	public float baseSpeed = 3.0f;
	
	private Vector2 playerTop = new Vector2(-2.0f , 0.5f);
	private Vector2 playerFront = new Vector2(-1.5f , 0.0f);
	private Vector2 playerBot = new Vector2(-2.0f , -0.3f);
	
	public int damage;
	
	public bool deadLead;
	
	public AudioClip[] clips = new AudioClip[3];
	
	public int points = 0;
	
	// Use this for initialization
	void Start () {
		knight = GameObject.Find ("knight").GetComponent<knightScript>();
		mage = GameObject.Find ("mage").GetComponent<mageScript>();
		healer = GameObject.Find ("healer").GetComponent<healerScript>();
		enemy = GameObject.Find ("EnemyTeam").GetComponent<enemyController>();
		leadTrigger = GameObject.Find ("positionTrigger").GetComponent<trigger>();
		knight.hpUpdate();
		healer.hpUpdate();
		mage.hpUpdate();
	}
	
	// Update is called once per frame
	void Update () {
		
		//moves player left and lower
		
		if(!playerBlock){
			if(Input.GetKeyDown(KeyCode.LeftArrow)){
				playerBlock = true;
				leftChange();
			}
			
			if(Input.GetKeyDown(KeyCode.RightArrow)){
				playerBlock=true;
				rightChange();
			}
			
			//deals player party damage to enemy
			if(Input.GetKeyDown(KeyCode.Space) && !enemy.dying && !deadLead) {
				Debug.Log("space!");
				attackCall();
			}
		}
		
		//positions the team when called
		if(playerNum == 0 && clicked && left == true){
			knight.transform.position = Vector2.MoveTowards(knight.transform.position, playerFront, baseSpeed * Time.deltaTime);
			mage.transform.position = Vector2.MoveTowards(mage.transform.position, playerTop, baseSpeed * Time.deltaTime);
			healer.transform.position = Vector2.MoveTowards(healer.transform.position, playerBot, baseSpeed * Time.deltaTime);
		}
		
		if(playerNum == 2 && clicked && left == true){
			knight.transform.position = Vector2.MoveTowards(knight.transform.position, playerTop, baseSpeed * Time.deltaTime);
			mage.transform.position = Vector2.MoveTowards(mage.transform.position, playerBot, baseSpeed * Time.deltaTime);
			healer.transform.position = Vector2.MoveTowards(healer.transform.position, playerFront, baseSpeed * Time.deltaTime);
		}
		
		if(playerNum == 1 && clicked && left == true){
			knight.transform.position = Vector2.MoveTowards(knight.transform.position, playerBot, baseSpeed * Time.deltaTime);
			mage.transform.position = Vector2.MoveTowards(mage.transform.position, playerFront, baseSpeed * Time.deltaTime);
			healer.transform.position = Vector2.MoveTowards(healer.transform.position, playerTop, baseSpeed * Time.deltaTime);
		}
		
		//positions the team when called
		if(playerNum == 0 && clicked && right == true){
			knight.transform.position = Vector2.MoveTowards(knight.transform.position, playerFront, baseSpeed * Time.deltaTime);
			mage.transform.position = Vector2.MoveTowards(mage.transform.position, playerTop, baseSpeed * Time.deltaTime);
			healer.transform.position = Vector2.MoveTowards(healer.transform.position, playerBot, baseSpeed * Time.deltaTime);
		}
		
		if(playerNum == 2 && clicked && right == true){
			knight.transform.position = Vector2.MoveTowards(knight.transform.position, playerTop, baseSpeed * Time.deltaTime);
			mage.transform.position = Vector2.MoveTowards(mage.transform.position, playerBot, baseSpeed * Time.deltaTime);
			healer.transform.position = Vector2.MoveTowards(healer.transform.position, playerFront, baseSpeed * Time.deltaTime);
		}
		
		if(playerNum == 1 && clicked && right == true){
			knight.transform.position = Vector2.MoveTowards(knight.transform.position, playerBot, baseSpeed * Time.deltaTime);
			mage.transform.position = Vector2.MoveTowards(mage.transform.position, playerFront, baseSpeed * Time.deltaTime);
			healer.transform.position = Vector2.MoveTowards(healer.transform.position, playerTop, baseSpeed * Time.deltaTime);
		}
	}
	
	/// <summary>
	/// Acts with the front character unless it is dead. The knight and mage deal their rolled
	/// damage, let the healer regenerate and add damage times 1000 to points; a roll of 5 gives
	/// 5000.
	/// </summary>
	public void attackCall(){
		
		switch(playerNum){
			case 0:
				if(!knight.deadCheck()) {
					Debug.Log("knight attack");
					damage = knight.attack();
					audio.clip = clips[0];
					audio.Play();
					enemy.damageDone(damage);
					healer.healerRegen();
					points += damage*1000;
				}
				break;
				
			case 1:
				if(!mage.deadCheck()){
					Debug.Log("mage attack");
					damage = mage.attack();
					audio.clip = clips[1];
					audio.Play();
					enemy.damageDone(damage);
					healer.healerRegen();
					points += damage*1000;
				}
				break;
				
			// The healer heals the knight and mage instead and passes zero damage to the enemy.
			case 2:
				if(!healer.deadCheck()){
					Debug.Log("healer heal");
					healer.attack();
					audio.clip = clips[2];
					audio.Play();
					enemy.damageDone(0);
				}
				break;
		}
		
	}
	
	/// <summary>
	/// Sends incoming damage to whichever character playerNum puts in front.
	/// </summary>
	public void playerTakeDamage(int damage){
		
		switch(playerNum){
			case 0:
				knight.damageTaken(damage);
				break;
			case 1:
				mage.damageTaken(damage);
				break;
			case 2:
				healer.damageTaken(damage);
				break;
		}
		
	}
	
	/// <summary>
	/// Rotates the index down by one with wraparound: 0 to 2, 1 to 0, 2 to 1.
	/// </summary>
	public void leftChange(){
		Debug.Log("click");
		clicked = true;
		left = true;
		switch(playerNum){
			case 0:
				playerNum = 2;
				break;
			case 1:
				playerNum = 0;
				break;
			case 2:
				playerNum = 1;
				break;  
		}
	}
	
	/// <summary>
	/// Rotates the index up by one with wraparound: 0 to 1, 1 to 2, 2 to 0.
	/// </summary>
	public void rightChange(){
		Debug.Log("click");
		clicked = true;
		right = true;
		switch(playerNum){
			case 0:
				playerNum = 1;
				break;
			case 1:
				playerNum = 2;
				break;
			case 2:
				playerNum = 0;
				break;  
		}
	}
}
