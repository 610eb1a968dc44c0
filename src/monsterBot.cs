/*
 * A monster with four fixed stat profiles, one picked at random in Start. attack hits whichever
 * hero the positionTrigger's playerNum names, and falling below 1 hp marks it dead and swaps in
 * the clear sprite.
 */
using UnityEngine;

public class monsterBot : MonoBehaviour 
{
	private trigger frontPosition;
	public int hp;
	public bool dead;
	public int monsterNum;
	public Sprite gru;
	public Sprite goblin; 
	public Sprite golem; 
	public Sprite bat; 
	public Sprite clear; 
	private int monsterLowAttackRange;
	private int monsterHighAttackRange;
	private knightScript knight; 
	private mageScript mage;
	private healerScript healer; 

	void Start()
	{
		frontPosition = GameObject.Find("positionTrigger").GetComponent<trigger>();
		// Runs before the hero lookups, since setMonster needs only the sprite renderer.
		setMonsterNum();
		knight = GameObject.Find ("knight").GetComponent<knightScript>();
		mage = GameObject.Find ("mage").GetComponent<mageScript>(); 
		healer = GameObject.Find ("healer").GetComponent<healerScript>();
	}
	
	void Update () 
	{ 
	}
	
	public void attack()
	{
		// Random.Range with ints excludes the upper bound, so for the bat each roll is 1 to 5 and
		// the total is 2 to 10.
		int num1 = Random.Range(monsterLowAttackRange, monsterHighAttackRange);
		int num2 = Random.Range(monsterLowAttackRange, monsterHighAttackRange);
		int total = num1 + num2;
		// 0 is the knight, 1 the mage and 2 the healer. Any other playerNum makes the attack hit
		// nobody.
		switch(frontPosition.playerNum)
		{
			case 0: knight.damageTaken(total); break; 
			case 1: mage.damageTaken(total); break;
			case 2: healer.damageTaken(total); break;
		}
	}
	
	public void damageTaken(int damage)
	{
		hp = hp - damage; 
		if(hp < 1) 
		{
			setDead(); 
		}
	}
	
	public void setDead()
	{
		dead = true; 
		gameObject.GetComponent<SpriteRenderer>().sprite = clear;
	}
	
	public void setMonsterNum() 
	{
		// Yields 0 to 3, so every call lands in one of setMonster's four cases.
		monsterNum = Random.Range(0, 4);
		setMonster(); 
	}
	
	private void setMonster()
	{
		switch(monsterNum)
		{
		case 0:
			gameObject.GetComponent<SpriteRenderer>().sprite = bat;
			hp = 20; 
			monsterLowAttackRange = 1;
			monsterHighAttackRange = 6;
			break; 
		case 1: 
			gameObject.GetComponent<SpriteRenderer>().sprite = goblin; 
			hp = 25; 
			monsterLowAttackRange = 3;
			monsterHighAttackRange = 7;
			break; 
		case 2: 
			gameObject.GetComponent<SpriteRenderer>().sprite = golem; 
			hp = 40; 
			monsterLowAttackRange = 1;
			monsterHighAttackRange = 5;
			break; 
		case 3: 
			gameObject.GetComponent<SpriteRenderer>().sprite = gru; 
			hp = 30; 
			monsterLowAttackRange = 4;
			monsterHighAttackRange = 7;
			break; 
		}
	}
}
