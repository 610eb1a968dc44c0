/*
 * Holds the healer's hit points, heals the knight and mage when it acts, and regains a little
 * health when another party member attacks. Every change refreshes the hp text.
 */
using UnityEngine;

public class healerScript : MonoBehaviour {
	
	private knightScript knight;
	private mageScript mage;
	
	public int hp = 15;
	public int hpCap = 15;
	
	public ParticleSystem healParticle;
	public ParticleSystem damageParticle;
	public int regenNum = 2;
	
	public bool dead = false;
	
	public TextMesh healerHp;

	// Use this for initialization
	void Start () {
		knight = GameObject.Find ("knight").GetComponent<knightScript>();
		mage = GameObject.Find ("mage").GetComponent<mageScript>();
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
	
	public void attack(){
		// Range with int arguments excludes the maximum, so each roll is 1 or 2 and the heal is 3
		// to 6.
		int i = Random.Range(1,3);
		int j = Random.Range(1,3);
		int k = Random.Range(1,3);
		int sum = i+j+k;
		
		knight.heal(sum);
		mage.heal(sum);
		hpUpdate();
	}
	
	public void healerRegen(){
		healParticle.Play();
		// A dead healer (hp 0) and one at full health skip the gain. With hp 14 and regenNum 2 the
		// sum is 16, which is not below 15, so hp becomes 15.
		if(hp != hpCap && hp > 0){
			if(hp+regenNum < hpCap){
				hp += regenNum;
			} else {
				hp = hpCap;
			}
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
	
	public int getHp(){ return hp; }
	public void setDead() { dead = true;}
	public void revive() { dead = false; hp = hpCap;}
	public bool deadCheck() {return dead; }
	public void hpUpdate() { healerHp.text = hp.ToString();}
	public void resetHp() { hp = hpCap; }
}
