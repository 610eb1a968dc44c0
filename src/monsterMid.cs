using UnityEngine;

//Handle the:
//- Monsters Stats 
//- Attacking 
//- Death (Including Sprites) 
//- MonsterNums 

public class monsterMid : MonoBehaviour 
{
	//Monster Stats
	public int batOrigHp = 20; 
	/// <summary>
	/// The current hp values are doubles so the small per-spawn scaling can build up. The value is
	/// truncated to int when it is assigned to hp.
	/// </summary>
	public double batCurrHp = 20; 
	public int batLowAtk = 1; 
	public int batHighAtk = 3; 
	
	public int golemOrigHp = 40; 
	public double golemCurrHp = 40; 
	public int golemLowAtk = 1; 
	public int golemHighAtk = 3; 
	
	public int goblinOrigHp = 25;
	public double goblinCurrHp = 25;
	public int goblinLowAtk = 3; 
	public int goblinHighAtk = 6; 
	
	public int gruOrigHp = 30; 
	public double gruCurrHp = 30;
	public int gruLowAtk = 4; 
	public int gruHighAtk = 5;
	
	//Monster Scaling Variables 
	public double batHpScale = 1.01; 
	public double golemHpScale = 1.05;
	public double goblinHpScale = 1.02; 
	public double gruHpScale = 1.02; 
	
	//Monster Caps  
	public bool batLowAtkCap = false; 
	public bool batHighAtkCap = false; 
	private int batAtkLowCapNum = 3; 
	private int batAtkHighCapNum = 7; 
	
	public bool golemLowAtkCap = false; 
	public bool golemHighAtkCap = false; 
	private int golemAtkLowCapNum = 2; 
	private int golemAtkHighCapNum = 5; 
	
	public bool goblinLowAtkCap = false; 
	public bool goblinHighAtkCap = false; 
	private int goblinAtkLowCapNum = 5; 
	private int goblinAtkHighCapNum = 8; 
	
	public bool gruLowAtkCap = false; 
	public bool gruHighAtkCap = false; 
	private int gruAtkLowCapNum = 8; 
	private int gruAtkHighCapNum = 10;
	
	//Mid monster variables 
	private trigger frontPosition;
	public int hp;
	public bool dead;
	public int monsterNum;
	public int monsterLowAttackRange;
	public int monsterHighAttackRange;
	public Sprite gru;
	public Sprite goblin; 
	public Sprite golem; 
	public Sprite bat; 
	public Sprite clear; 
	private knightScript knight; 
	private mageScript mage;
	private healerScript healer; 

	void Start()
	{
		frontPosition = GameObject.Find("positionTrigger").GetComponent<trigger>();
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
		// The upper bound is left out, so a range of 1 to 3 rolls 1 or 2 each time.
		int num1 = Random.Range(monsterLowAttackRange, monsterHighAttackRange);
		int num2 = Random.Range(monsterLowAttackRange, monsterHighAttackRange);
		int total = num1 + num2;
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
		// Unlike the other monster scripts, this one keeps its sprite on death; enemyController's
		// DeathFade animates it, and the next roll replaces it.
		dead = true; 
	}
	
	public void setMonsterNum() 
	{
		monsterNum = Random.Range(0, 4);
		setMonster(); 
	}
	
	/// <summary>
	/// Each spawn makes the chosen type permanently stronger. The gain is either hp scaling or a +1
	/// to one attack bound, and these per-type values last for the life of this component.
	/// </summary>
	private void setMonster()
	{
		// The sprite is cleared first, so a monsterNum outside 0 to 3 leaves no sprite showing.
		gameObject.GetComponent<SpriteRenderer>().sprite = clear;
		switch(monsterNum)
		{
			case 0:
				gameObject.GetComponent<SpriteRenderer>().sprite = bat;
				int batRandomStatInc = Random.Range(0, 2); //Determines if monster gains HP or an Attack 
				//If chance gains HP then HP Increased 
				//If it fails to gain HP it gains attacks and gets a random attack chance 
				//If both attack caps then gets HP 
				if(batRandomStatInc == 0) 
				{
					setBatHp(); 
				}
				else
				{
					setBatAtk(); 
					// When the roll gives attack, hp still has to be set from the current value
					// because setBatAtk only sets hp once both caps are reached.
					hp = (int)batCurrHp; 
				}
				monsterLowAttackRange = batLowAtk;
				monsterHighAttackRange = batHighAtk;
				break; 
			case 1: 
				gameObject.GetComponent<SpriteRenderer>().sprite = goblin; 
				int goblinRandomStatInc = Random.Range(0, 2); //Determines if monster gains HP or an Attack 
				
				if(goblinRandomStatInc == 0)
				{
					setGoblinHp(); 
				}
				else
				{
					setGoblinAtk();
					hp = (int)goblinCurrHp;
				}
				monsterLowAttackRange = goblinLowAtk;
				monsterHighAttackRange = goblinHighAtk;
				break; 
			case 2: 
				gameObject.GetComponent<SpriteRenderer>().sprite = golem; 
				int golemRandomStatInc = Random.Range(0, 2); //Determines if monster gains HP or an Attack 
				
				if(golemRandomStatInc == 0)
				{
					setGolemHp(); 
				}
				else
				{
					setGolemAtk();
					hp = (int)golemCurrHp;
				}
				monsterLowAttackRange = golemLowAtk;
				monsterHighAttackRange = golemHighAtk;
				break; 
			case 3: 
				gameObject.GetComponent<SpriteRenderer>().sprite = gru; 
				int gruRandomStatInc = Random.Range(0, 2); //Determines if monster gains HP or an Attack 
				
				if(gruRandomStatInc == 0)
				{
					setGruHp(); 
				}
				else
				{
					setGruAtk();
					hp = (int)gruCurrHp;
				}
				monsterLowAttackRange = gruLowAtk;
				monsterHighAttackRange = gruHighAtk;
				break; 
		}
	}
	
	//Bat Stats 
	public void setBatHp()
	{
		// The first hp roll for each type uses the original hp and adds 1 to the current value.
		// After that, the value grows geometrically: with a bat, 20 becomes 21, then 21 × 1.01 =
		// 21.21, and hp is 21.
		if(batCurrHp == batOrigHp)
		{
			hp = batOrigHp; 
			batCurrHp++; 
		}
		else 
		{
			batCurrHp = batCurrHp * batHpScale; //Scales the monster's HP 
			hp = (int)batCurrHp; 
		}
	}
	
	public void setBatAtk()
	{
		// Once both caps are set, attack can no longer grow, so every later attack roll goes to hp
		// instead.
		if(!batLowAtkCap || !batHighAtkCap) //Doesn't have both atk caps
		{
			if(batLowAtkCap) //Low atk is capped, high is not 
			{
				if(!batHighAtkCap) //If the high isn't at cap
				{
					batHighAtk++; 
					batHighAtkCapCheck(); 
				}
				else //Both atk caps are maxed 
				{
					setBatHp(); 
				}
			}
			if(batHighAtkCap) //High atk is capped, low is not
			{
				if(!batLowAtkCap) //If the low isn't at cap
				{
					batLowAtk++; 
					batLowAtkCapCheck(); 
				}
				else 
				{
					setBatHp(); 
				}
			}
			// When neither bound is capped, one bound is picked at random. An increase happens
			// only while that bound is below its cap: batAtkLowCapNum for low and batAtkHighCapNum
			// for high.
			if(!batLowAtkCap && !batHighAtkCap) //Neither caps 
			{
				// Note that the capped branches above can set a cap flag during this same call,
				// which then skips this block.
				int randomizeAtk = Random.Range(0, 2); 
				if(randomizeAtk == 0) //Low Atk 
				{
					if(batLowAtk < batAtkLowCapNum) //The value is less than the max 
					{
						batLowAtk++; 
						batLowAtkCapCheck(); 
					}
				}
				else //High Atk 
				{
					if(batHighAtk < batAtkHighCapNum) //The value is less than the max 
					{
						batHighAtk++; 
						batHighAtkCapCheck();
					}
				}
			}
		}
		else //Atk caps already set 
		{
			setBatHp(); 
		}
	}
	
	public void batLowAtkCapCheck()
	{
		// The cap is reached only by an exact match. A bound that starts above its cap never sets
		// the flag, because the increase branch needs it to be below the cap.
		if(batLowAtk == batAtkLowCapNum) //Cap reached 
		{
			batLowAtkCap = true; 
		}
	}
	
	public void batHighAtkCapCheck()
	{
		if(batHighAtk == batAtkHighCapNum) //Cap reached 
		{
			batHighAtkCap = true; 
		}
	}
	
	//Goblin Stats 
	public void setGoblinHp()
	{
		if(goblinCurrHp == goblinOrigHp)
		{
			hp = goblinOrigHp; 
			goblinCurrHp++; 
		}
		else 
		{
			goblinCurrHp = goblinCurrHp * goblinHpScale; //Scales the monster's HP 
			hp = (int)goblinCurrHp; 
		}
	}
	
	/// <summary>
	/// Same cap logic as the bat, with the goblin's own caps.
	/// </summary>
	public void setGoblinAtk()
	{
		if(!goblinLowAtkCap || !goblinHighAtkCap) //Doesn't have both atk caps
		{
			if(goblinLowAtkCap) //Low atk is capped, high is not 
			{
				if(!goblinHighAtkCap) //If the high isn't at cap
				{
					goblinHighAtk++; 
					goblinHighAtkCapCheck(); 
				}
				else //Both caps 
				{
					setGoblinHp();
				}
			}
			if(goblinHighAtkCap) //High atk is capped, low is not
			{
				if(!goblinLowAtkCap) //If the low isn't at cap
				{
					goblinLowAtk++; 
					goblinLowAtkCapCheck(); 
				}
				else 
				{
					setGoblinHp(); 
				}
			}
			if(!goblinLowAtkCap && !goblinHighAtkCap) //Neither caps 
			{
				int randomizeAtk = Random.Range(0, 2); 
				if(randomizeAtk == 0) //Low Atk 
				{
					if(goblinLowAtk < goblinAtkLowCapNum) //The value is less than the max 
					{
						goblinLowAtk++; 
						goblinLowAtkCapCheck(); 
					}
				}
				else //High Atk 
				{
					if(goblinHighAtk < goblinAtkHighCapNum) //The value is less than the max 
					{
						goblinHighAtk++; 
						goblinHighAtkCapCheck();
					}
				}
			}
		}
		else //Atk caps already set 
		{
			setGoblinHp(); 
		}
	}
	
	public void goblinLowAtkCapCheck()
	{
		if(goblinLowAtk == goblinAtkLowCapNum) //Cap reached 
		{
			goblinLowAtkCap = true; 
		}
	}
	
	public void goblinHighAtkCapCheck()
	{
		if(goblinHighAtk == goblinAtkHighCapNum) //Cap reached 
		{
			goblinHighAtkCap = true; 
		}
	}
	
	//Golem Stats 
	//Scaling 1.05
	public void setGolemHp()
	{
		if(golemCurrHp == golemOrigHp)
		{
			hp = golemOrigHp; 
			golemCurrHp++; 
		}
		else 
		{
			golemCurrHp = golemCurrHp * golemHpScale; //Scales the monster's HP 
			hp = (int)golemCurrHp; 
		}
	}
	
	/// <summary>
	/// Same cap logic as the bat, with the golem's own caps.
	/// </summary>
	public void setGolemAtk()
	{
		if(!golemLowAtkCap || !golemHighAtkCap) //Doesn't have both atk caps
		{
			if(golemLowAtkCap) //Low atk is capped, high is not 
			{
				if(!golemHighAtkCap) //If the high isn't at cap
				{
					golemHighAtk++; 
					golemHighAtkCapCheck(); 
				}
				else //Both caps 
				{
					setGolemHp(); 
				}
			}
			if(golemHighAtkCap) //High atk is capped, low is not
			{
				if(!golemLowAtkCap) //If the low isn't at cap
				{
					golemLowAtk++; 
					golemLowAtkCapCheck(); 
				}
				else 
				{
					setGolemHp(); 
				}
			}
			if(!golemLowAtkCap && !golemHighAtkCap) //Neither caps 
			{
				int randomizeAtk = Random.Range(0, 2); 
				if(randomizeAtk == 0) //Low Atk 
				{
					if(golemLowAtk < golemAtkLowCapNum) //The value is less than the max 
					{
						golemLowAtk++; 
						golemLowAtkCapCheck(); 
					}
				}
				else //High Atk 
				{
					if(golemHighAtk < golemAtkHighCapNum) //The value is less than the max 
					{
						golemHighAtk++; 
						golemHighAtkCapCheck();
					}
				}
			}
		}
		else //Atk caps already set 
		{
			setGolemHp(); 
		}
	}
	
	public void golemLowAtkCapCheck()
	{
		if(golemLowAtk == golemAtkLowCapNum) //Cap reached 
		{
			golemLowAtkCap = true; 
		}
	}
	
	public void golemHighAtkCapCheck()
	{
		if(golemHighAtk == golemAtkHighCapNum) //Cap reached 
		{
			golemHighAtkCap = true; 
		}
	}

	//Gru Stats 
	//Scaling 1.02 
	//Attacks: 4-5 
	public void setGruHp()
	{
		if(gruCurrHp == gruOrigHp)
		{
			hp = gruOrigHp; 
			gruCurrHp++; 
		}
		else 
		{
			gruCurrHp = gruCurrHp * gruHpScale; //Scales the monster's HP 
			hp = (int)gruCurrHp; 
		}
	}
	
	/// <summary>
	/// Same cap logic as the bat, with the gru's own caps.
	/// </summary>
	public void setGruAtk()
	{
		if(!gruLowAtkCap || !gruHighAtkCap) //Doesn't have both atk caps
		{
			if(gruLowAtkCap) //Low atk is capped, high is not 
			{
				if(!gruHighAtkCap) //If the high isn't at cap
				{
					gruHighAtk++; 
					gruHighAtkCapCheck(); 
				}
				else //Both caps 
				{
					setGruHp(); 
				}
			}
			if(gruHighAtkCap) //High atk is capped, low is not
			{
				if(!gruLowAtkCap) //If the low isn't at cap
				{
					gruLowAtk++; 
					gruLowAtkCapCheck(); 
				}
				else 
				{
					setGruHp(); 
				}
			}
			if(!gruLowAtkCap && !gruHighAtkCap) //Neither caps 
			{
				int randomizeAtk = Random.Range(0, 2); 
				if(randomizeAtk == 0) //Low Atk 
				{
					if(gruLowAtk < gruAtkLowCapNum) //The value is less than the max 
					{
						gruLowAtk++; 
						gruLowAtkCapCheck(); 
					}
				}
				else //High Atk 
				{
					if(gruHighAtk < gruAtkHighCapNum) //The value is less than the max 
					{
						gruHighAtk++; 
						gruHighAtkCapCheck();
					}
				}
			}
		}
		else //Atk caps already set 
		{
			setGruHp(); 
		}
	}
	
	public void gruLowAtkCapCheck()
	{
		if(gruLowAtk == gruAtkLowCapNum) //Cap reached 
		{
			gruLowAtkCap = true; 
		}
	}
	
	public void gruHighAtkCapCheck()
	{
		if(gruHighAtk == gruAtkHighCapNum) //Cap reached 
		{
			gruHighAtkCap = true; 
		}
	}
}
