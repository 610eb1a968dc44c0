/*
 * Handles the middle monster's side of combat. damageDone applies a hit to monsterMid, then either
 * lets it strike back through counter or, on a kill, resets every hero and plays DeathFade before
 * a new monster is rolled. setStunCount makes the next counter skip the attack.
 */
using UnityEngine;
using System.Collections;

public class enemyController : MonoBehaviour 
{
	public ParticleSystem stunParticle;
	private monsterMid monsterMid;
	private Rect mMidDamRect = new Rect (0, 0, 200, 20);
	private Rect mMidStunRect = new Rect (0, 0, 200, 20);
	private Vector2 mMidPos; 
	private trigger attackingChar; 
	private GameController gameController; 
	private knightScript knight; 
	private mageScript mage;
	private healerScript healer; 
	
	public int poo; 
	public bool showDamMessage; 
	public int damage; 
	private int GUImessageCount;
	public GUIStyle style;
	public GUIStyle outline;
	public int monsterNum;
	public bool stun;
	public bool dying;
	public int stunCount;
	public AudioClip[] clips = new AudioClip[1];
	
	void Start()
	{
		monsterMid = GameObject.Find("MonsterMid").GetComponent<monsterMid>();
		gameController = GameObject.Find("PlayerTeam").GetComponent<GameController>();
		knight = GameObject.Find("knight").GetComponent<knightScript>();
		mage = GameObject.Find ("mage").GetComponent<mageScript>(); 
		healer = GameObject.Find ("healer").GetComponent<healerScript>();
		dying = false; 
	}
	
	void Update () 
	{
		if(dying)
		{
			stunParticle.Stop(); 
		}
	}

	public void damageDone(int aDamage)
	{
		showDamMessage = true; 
		damage = aDamage; 
		monsterMid.damageTaken(aDamage);
		// On a kill, each hero runs resetHp and hpUpdate and loses its dead flag, and
		// monsterMid.dead is cleared before the fade starts.
		if(monsterMid.dead)
		{
			knight.resetHp(); 
			knight.hpUpdate();
			if(knight.dead)
			{
				knight.dead = false; 
			}
			
			mage.resetHp(); 
			mage.hpUpdate ();
			if(mage.dead)
			{
				mage.dead = false; 
			}
			
			healer.resetHp(); 
			healer.hpUpdate ();
			if(healer.dead)
			{
				healer.dead = false; 
			}
			
			monsterMid.dead = false; 
			StartCoroutine("DeathFade");

		}
		else 
		{
			counter();
		}
	}

	IEnumerator DeathFade() 
	{
		Vector3 origScale = monsterMid.transform.localScale;
		dying = true; 
		// Twenty steps of 0.1 seconds (about 2 seconds) tilt the monster between +30 and -30
		// degrees and shrink x and y by 0.1 while x stays above zero. Scale and rotation are then
		// restored before the next monster is rolled.
		for(int i = 0; i < 20; i++)
		{
			yield return new WaitForSeconds(0.1f);
			if(i%2 == 0)
			{
				monsterMid.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 30.0f);
			}
			else 
			{
				monsterMid.transform.rotation = Quaternion.Euler(0.0f, 0.0f, -30.0f);
			}

			if(monsterMid.transform.localScale.x > Vector3.zero.x)
			{
				monsterMid.transform.localScale -= new Vector3(0.1f,0.1f,0f);
			}
			
			
		}	

		monsterMid.transform.localScale = origScale;
		monsterMid.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		monsterMid.setMonsterNum();
		dying = false; 
	}
	
	public void counter()
	{
		if(!stun)
		{
			// The body runs once, because monsterNum starts at 1 and is raised past 1 inside it.
			for(monsterNum = 1; monsterNum == 1; monsterNum++)
			{
				if(!monsterMid.dead)
				{
					monsterMid.attack();
					monsterNum++;
				}
				else
				{
					monsterNum++;
					counter();
				}
			}
		}
		else if(stun)
		{
			// A stunned monster spends this turn with no attack, and its stun and particles end.
			if(stun)
			{
				stun = false;
			}
			stunParticle.Stop(); 
		}
	}
	
	public void setStunCount() 
	{
		stun = true; 
		stunParticle.Play(); 
		audio.clip = clips[0]; 
		audio.Play(); 
	}
	
	void OnGUI()
	{
		mMidPos = new Vector2(Camera.main.WorldToScreenPoint(monsterMid.transform.position).x, Camera.main.WorldToScreenPoint(monsterMid.transform.position).y);
		mMidStunRect.x = mMidPos.x - 60;
		mMidStunRect.y = mMidPos.y - 8; 
		mMidDamRect.x = mMidPos.x; 
		mMidDamRect.y = mMidPos.y - 32; 
		if(showDamMessage)
		{
			GUImessageCount++; 
			if(!monsterMid.dead)
			{
				GUI.Label(mMidDamRect, damage.ToString(), outline);
				GUI.Label(mMidDamRect, damage.ToString(), style);
			}
			// This counts OnGUI calls, which can occur several times a frame, so 120 is not a
			// fixed time.
			if(GUImessageCount > 120)
			{
				showDamMessage = false; 
				GUImessageCount = 0; 
			}
		}
	}
}
