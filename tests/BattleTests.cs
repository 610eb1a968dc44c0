/*
 * Battle tests: each starts a fresh game through Game.Battle, drives it with the host's text
 * commands, and checks script fields and the text of Program.Show. Engine.Begin drops every object
 * first, so no state is carried between tests, and they run one at a time because the engine's
 * state is static. Each command runs its frames plus one, so "press" runs two frames and "wait
 * 0.5" runs 31.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleTests
{
	[Fact]
	public void LeftPutsTheHealerInFrontAndRightBringsTheKnightBack()
	{
		Game.Battle();
		GameController team = Game.Find<GameController>("PlayerTeam");
		trigger front = Game.Find<trigger>("positionTrigger");
		// The arrow is held for one frame; the 30 frames of waiting let the rotation finish.
		Game.Play("press LeftArrow", "wait 0.5");
		// Index 2 is the healer, who now stands on the front place.
		Assert.Equal(2, team.playerNum);
		Assert.Equal(2, front.playerNum);
		Assert.Contains("healer: healer at (-1.5, 0)", Program.Show());
		Assert.False(team.playerBlock);
		Game.Play("press RightArrow", "wait 0.5");
		Assert.Equal(0, team.playerNum);
		Assert.Equal(0, front.playerNum);
		Assert.Contains("knight: knight at (-1.5, 0)", Program.Show());
	}

	[Fact]
	public void SpaceHitsWithTheKnightHealsWithTheHealerAndTheCounterHitsTheFrontMemberOnly()
	{
		Game.Battle();
		GameController team = Game.Find<GameController>("PlayerTeam");
		knightScript knight = Game.Find<knightScript>("knight");
		mageScript mage = Game.Find<mageScript>("mage");
		healerScript healer = Game.Find<healerScript>("healer");
		monsterMid monster = Game.Find<monsterMid>("MonsterMid");
		int monsterHp = monster.hp;
		Game.Play("press Space");
		// After one Space, damage holds that hit's value.
		Assert.Equal(monsterHp - team.damage, monster.hp);
		Assert.Contains("gui: " + team.damage, Program.Show());
		// Mage and healer keep their starting 20 and 15, so the counter struck the knight alone.
		Assert.Equal(20, mage.hp);
		Assert.Equal(15, healer.hp);

		// Lowered so the heal has room below the caps: 10 becomes 13 to 16, so the heal is 3 to 6.
		knight.hp = 10;
		mage.hp = 5;
		monsterHp = monster.hp;
		Game.Play("press LeftArrow", "wait 0.5", "press Space");
		Assert.InRange(knight.hp, 13, 16);
		Assert.InRange(mage.hp, 8, 11);
		// The healer's turn leaves the monster's hp as it was, while the healer, now in front,
		// loses hp.
		Assert.Equal(monsterHp, monster.hp);
		Assert.Equal(0, Game.Find<enemyController>("EnemyTeam").damage);
		Assert.True(healer.hp < 15);
		Assert.Contains("healerHp: " + healer.hp, Program.Show());
	}

	[Fact]
	public void KnightStunReachesTheEnemyAndBlocksOneCounterAttack()
	{
		Game.Battle();
		knightScript knight = Game.Find<knightScript>("knight");
		enemyController enemy = Game.Find<enemyController>("EnemyTeam");
		monsterMid monster = Game.Find<monsterMid>("MonsterMid");
		// Calls stun directly, as many times as it takes for enemy.stun to turn true.
		while(!enemy.stun)
		{
			knight.stun();
		}
		int monsterHp = monster.hp;
		Game.Play("press Space");
		Assert.True(monster.hp < monsterHp);
		// The knight keeps its full 35, and one counter uses up the stun.
		Assert.Equal(35, knight.hp);
		Assert.False(enemy.stun);
	}

	[Fact]
	public void EachHitAddsItsDamageTimesAThousandToThePoints()
	{
		Game.Battle();
		GameController team = Game.Find<GameController>("PlayerTeam");
		int damage = 0;
		for(int i = 0; i < 3; i++)
		{
			Game.Play("press Space");
			damage += team.damage;
		}
		// Three hits of 5, 6 and 7 would read 18000; the trailing newline makes the number match
		// exactly rather than as a prefix.
		Assert.Contains("PointsText: Points: " + damage * 1000 + "\n", Program.Show());
	}

	[Fact]
	public void KillingTheMidMonsterRestoresTheHeroesAndRollsANewOneAfterTheWobble()
	{
		Game.Battle();
		GameController team = Game.Find<GameController>("PlayerTeam");
		enemyController enemy = Game.Find<enemyController>("EnemyTeam");
		monsterMid monster = Game.Find<monsterMid>("MonsterMid");
		Game.Find<knightScript>("knight").hp = 10;
		// The mage at 0 is still brought back to 20, unlike a heal.
		Game.Find<mageScript>("mage").hp = 0;
		Game.Find<healerScript>("healer").hp = 3;
		monster.hp = 1;
		Game.Play("press Space");
		Assert.Contains("knightHp: 35\n", Program.Show());
		Assert.Contains("mageHp: 20\n", Program.Show());
		Assert.Contains("healerHp: 15\n", Program.Show());
		Assert.True(enemy.dying);
		int points = team.points;
		// A second hit during the dying wobble adds no points.
		Game.Play("press Space");
		Assert.Equal(points, team.points);
		// 150 frames plus one, long enough for the wobble to end.
		Game.Play("wait 2.5");
		Assert.False(enemy.dying);
		Assert.Equal(1, monster.transform.localScale.x);
		// 20 is the lowest hp among the four monster types.
		Assert.True(monster.hp >= 20);
	}

	[Fact]
	public void FlankMonstersEachShowOneOfFourTypesWithItsHp()
	{
		// Hp of each type, keyed by sprite name.
		Dictionary<string, int> hpOf = new Dictionary<string, int> { { "bat", 20 }, { "goblin", 25 }, { "golem", 40 }, { "gru", 30 } };
		Game.Battle();
		monsterTop top = Game.Find<monsterTop>("MonsterTop");
		monsterBot bot = Game.Find<monsterBot>("MonsterBot");
		Assert.Equal(hpOf[top.GetComponent<SpriteRenderer>().sprite.name], top.hp);
		Assert.Equal(hpOf[bot.GetComponent<SpriteRenderer>().sprite.name], bot.hp);
	}

	[Fact]
	public void GruAndGoblinAttackBoundsStopAtTheirOwnCapsThenAttackRollsRaiseHp()
	{
		Game.Battle();
		monsterMid monster = Game.Find<monsterMid>("MonsterMid");
		// A hundred rolls are enough for every bound to reach its cap.
		for(int i = 0; i < 100; i++)
		{
			monster.setGruAtk();
			monster.setGoblinAtk();
			Assert.InRange(monster.gruLowAtk, 4, 8);
			Assert.InRange(monster.gruHighAtk, 5, 10);
			Assert.InRange(monster.goblinLowAtk, 3, 5);
			Assert.InRange(monster.goblinHighAtk, 6, 8);
		}
		Assert.True(monster.gruLowAtkCap && monster.gruHighAtkCap && monster.goblinLowAtkCap && monster.goblinHighAtkCap);
		// Once capped, further rolls raise current hp instead.
		double gruHp = monster.gruCurrHp;
		double goblinHp = monster.goblinCurrHp;
		monster.setGruAtk();
		monster.setGoblinAtk();
		Assert.True(monster.gruCurrHp > gruHp);
		Assert.True(monster.goblinCurrHp > goblinHp);
	}

	[Fact]
	public void EscapeOrKnightAndMageBothDownLeaveForTheBoard()
	{
		Game.Battle();
		Game.Play("press Escape");
		Assert.Equal("High Score", Application.loadedLevelName);

		Game.Battle();
		Game.Find<knightScript>("knight").hp = 0;
		// Frame is called bare, with no input; LoadLevel takes effect at the end of the frame, so
		// the scene name is already updated afterwards.
		Engine.Frame();
		Assert.Equal("TrinityScene", Application.loadedLevelName);
		Game.Find<mageScript>("mage").hp = 0;
		Engine.Frame();
		Assert.Equal("High Score", Application.loadedLevelName);
	}

	[Fact]
	public void HealAndRegenStopAtTheCapAndNeverRaiseAMemberAtZero()
	{
		Game.Battle();
		knightScript knight = Game.Find<knightScript>("knight");
		mageScript mage = Game.Find<mageScript>("mage");
		healerScript healer = Game.Find<healerScript>("healer");
		knight.hp = 33;
		// 33 + 6 stops at the cap of 35.
		knight.heal(6);
		Assert.Equal(35, knight.hp);
		mage.hp = 0;
		mage.heal(6);
		Assert.Equal(0, mage.hp);
		healer.hp = 14;
		healer.healerRegen();
		Assert.Equal(15, healer.hp);
		healer.hp = 0;
		healer.healerRegen();
		Assert.Equal(0, healer.hp);
	}
}
