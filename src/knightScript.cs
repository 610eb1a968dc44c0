/*
 * Tracks the knight's hit points and rolls its attack damage, with a chance to stun the enemy team
 * on each attack.
 */
using UnityEngine;

public class knightScript : MonoBehaviour {
	
	public healerScript healerStuff;
	public mageScript mageStuff;
	public enemyController enemy;
	
	public int hp = 35;
	public int hpCap = 35;
	
	public ParticleSystem healParticle;
	public ParticleSystem damageParticle;
	
	public bool dead = false;
	
	public TextMesh knightHp;
	
	// Use this for initialization
	void Start () {
		enemy = GameObject.Find ("EnemyTeam").GetComponent<enemyController>();
	}
	
	public void damageTaken(int damage){
		damageParticle.Play();
		hp -= damage;
		
		if(hp <= 0){
			hp = 0;
			setDead();
		}
		hpUpdate();
	}
	
	public void heal(int heal){
		healParticle.Play();
		// Dead characters are not healed, and a heal never raises hp above hpCap.
		if(hp < hpCap && hp > 0){
			if(hp+heal < hpCap){
				hp += heal;
			} else {
				hp = hpCap;
			}
		}
		hpUpdate();
	}
	
	public int attack(){
		// Two rolls of 1 to 3, since the integer maximum is exclusive, so damage is 2 to 6.
		int i = Random.Range(1,4);
		int j = Random.Range(1,4);
		int sum = i+j;
		stun();
		return sum;
	}
	
	public void stun(){
		// Rolls 1 to 19; a 17, 18 or 19 stuns, a 3 in 19 chance.
		int i = Random.Range(1, 20);
		if(i >= 17){
			enemy.setStunCount();
		}
	}
	
	public int getHp(){ return hp; }
	public void setDead() { dead = true;}
	public void revive() { dead = false; hp = hpCap;}
	public bool deadCheck() {return dead; }
	public void hpUpdate() { knightHp.text = hp.ToString();}
	public void resetHp() { hp = hpCap; }
}
