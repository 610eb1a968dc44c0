/*
 * Tracks the mage's hit points and rolls its attack damage. hpCap is private, so unlike the other
 * characters' caps it is not exposed.
 */
using UnityEngine;

public class mageScript : MonoBehaviour {
	
	public knightScript knightStuff;
	public healerScript healerStuff;
	
	public int hp = 20;
	private int hpCap = 20;
	
	public ParticleSystem healParticle;
	public ParticleSystem damageParticle;
	
	public bool dead = false;	

	public TextMesh mageHp;
	
	public void damageTaken(int damage){
		damageParticle.Play();
		hp -= damage;
		
		// hp is clamped at 0, so the hp > 0 check in heal keeps a dead mage from being healed.
		if(hp <= 0){
			hp = 0;
			setDead();
		}
		hpUpdate();
	}
	
	public void heal(int heal){
		healParticle.Play();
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
		// Three rolls of 1 to 3 give damage of 3 to 9, a wider range than the knight's 2 to 6.
		int i = Random.Range(1,4);
		int j = Random.Range(1,4);
		int k = Random.Range(1,4);
		int sum = i+j+k;
		return sum;
	}
	
	public int getHp(){ return hp; }
	public void setDead() { dead = true;}
	public void revive() { dead = false; hp = hpCap;}
	public bool deadCheck() {return dead; }
	public void hpUpdate() { mageHp.text = hp.ToString();}
	public void resetHp() { hp = hpCap; }
}
