/*
 * Tests enemy craft and their shots. Each craft is spawned in a Session at a fixed point, and the
 * test checks its path, what it fires and when it leaves. It also checks what a player shot does
 * to a craft and how many hits a guard takes. Spawned(t) advances play by t seconds and returns
 * what appeared meanwhile. In each tuple, Item1 is the spawn time, Item2 the object and Item3 a
 * position.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class EnemyTests
{
	// Where the craft is 1 s after it is spawned at (x, y) (absolute for the movers that ignore
	// where they start), its shots in the first 0.9 s, and its lifetime on its timer (0: it
	// leaves by a wall within 20 s; -1: nothing removes it).
	[Theory]
	[InlineData("enemyShip", 2, 3, -2.5f, -4.33f, false, "enemyLazer", 2, 0)]
	[InlineData("enemyShip1", -2, 3, 2.5f, -4.33f, false, "enemyLazer", 2, 0)]
	[InlineData("Jet", -2, 3, 3.21f, -3.83f, false, "jetLazer", 2, 0)]
	[InlineData("enemyJet", 2, 3, -3.21f, -3.83f, false, "enemyLazer", 2, 0)]
	[InlineData("EnemyJet", -2, 3, 0, -2, false, "Jet1_Lazer", 1, 0)]
	[InlineData("Jet3", -2, 3, 0, -2, false, "Jet1_Lazer", 1, 0)]
	[InlineData("Jet4", -2, 3, 7.79f, 6.40f, true, "jet4lazer", 6, -1)]
	[InlineData("Plane3", -2, 3, 0, -2, false, "Jet1_Lazer", 1, 0)]
	[InlineData("VerticalJetEnemy", -2, 3, 0, -2, false, "Jet1_Lazer", 1, 0)]
	[InlineData("HorizontalJetEnemy", -2, 3, 0, -2, false, "Jet1_Lazer", 1, 0)]
	[InlineData("tweenPlan", 2, 3, -0.376f, -0.226f, false, "ejet_Lazer", 2, 12)]
	[InlineData("Plan1", -2, 3, 0.376f, -0.226f, false, "Plan1Lazer", 2, 12)]
	[InlineData("DiagonalEnemyPlane", 4, 5, -0.16f, -0.24f, false, "Plan1Lazer", 2, 10)]
	[InlineData("PathEnemyPlane", 2, 3, -0.445f, -0.178f, false, "Plan1Lazer", 2, 25)]
	[InlineData("EnemyPathShooter", 2, 2, -0.429f, -0.172f, false, "Plan1Lazer", 2, 15)]
	[InlineData("EnemyPathShooterTwo", -2, 3, 0.445f, -0.178f, false, "Plan1Lazer", 2, 15)]
	[InlineData("stealth", 0, 1.5f, 0.222f, 0.063f, false, "Plan1Lazer", 2, 7.5f)]
	[InlineData("stealth1", 0, 1.5f, -0.222f, 0.063f, false, "Plan1Lazer", 2, 7.5f)]
	[InlineData("curve_path", 0, 0, 6.28f, 16.16f, true, "enemyLazer", 2, -1)]
	[InlineData("bossGaurd", 0, 0, 7.79f, 9.41f, true, "Boss4Lazr", 4, 0)]
	[InlineData("bossGaurd3", 0, 0, 0, 0, false, "Boss4Lazr", 4, -1)]
	public void CraftMovesFiresAndLeaves(string prefab, float x, float y, float dx, float dy, bool absolute, string shot, int shots, float life)
	{
		Session s = Quiet(4);
		GameObject craft = Spawn(prefab, x, y);
		// Spawned covers the first 0.9 s and the wait below adds 0.1 s, so the position is read 1
		// s after the craft is spawned.
		var fired = s.Spawned(0.9f);
		Assert.Equal(shots, fired.Count(p => p.Item2.name == shot + "(Clone)"));
		// No clone other than the expected shot may appear in that window.
		Assert.DoesNotContain(fired, p => p.Item2.name.EndsWith("(Clone)") && p.Item2.name != shot + "(Clone)");
		s.Run("wait 0.1");
		// For most craft the check is the distance moved from the spawn point. For absolute movers
		// the check is the raw position.
		Vector3 at = craft.transform.position - (absolute ? Vector3.zero : new Vector3(x, y, 0));
		Assert.Equal(dx, at.x, 0.05);
		Assert.Equal(dy, at.y, 0.05);
		if (life > 0)
		{
			// Example: tweenPlan (life 12) must still exist at 11.8 s after spawning and be gone
			// by 12.1 s.
			s.Run("wait " + (life - 1.2f));
			Assert.True(craft != null);
			s.Run("wait 0.3");
		}
		else s.Run("wait 20");
		Assert.Equal(life < 0, craft != null);
	}

	// A player shot just under the craft: whether the craft goes, what it drops, and the score.
	[Theory]
	[InlineData("enemyShip", "coin", 50)]
	[InlineData("enemyShip1", "coin", 50)]
	[InlineData("Jet", "coin", 50)]
	[InlineData("HorizontalJetEnemy", "RotatedTileScroller", 50)]
	[InlineData("Plane3", "coinPlan3", 50)]
	[InlineData("tweenPlan", "coin", 50)]
	[InlineData("EnemyJet", null, 100)]
	[InlineData("VerticalJetEnemy", null, 50)]
	[InlineData("stealth", null, 80)]
	public void PlayerShotDestroysAndDropsCoins(string prefab, string coin, int score)
	{
		Session s = Quiet(4);
		GameObject craft = Spawn(prefab, -2, 2);
		s.Run("wait 0.1");
		Vector3 at = craft.transform.position;
		// The player's lazer is placed 0.5 below the craft's position after 0.1 s of movement.
		Spawn("lazer", at.x, at.y - 0.5f);
		var spawned = s.Spawned(0.1f);
		Assert.True(craft == null);
		Assert.Equal(score, Score.score);
		// A drop must be the named prefab, within 0.5 in x of where the craft was hit. Craft
		// without a drop must spawn nothing tagged "coin".
		if (coin != null) Assert.Contains(spawned, p => p.Item2.name == coin + "(Clone)" && Math.Abs(p.Item2.transform.position.x - at.x) < 0.5f);
		else Assert.DoesNotContain(spawned, p => p.Item2.tag == "coin");
	}

	[Fact]
	public void GuardDiesOnThe13thShotOrThe4thBooster()
	{
		Session s = Quiet(4);
		GameObject guard = Spawn("bossGaurd", 0, 0);
		for (int i = 1; i <= 13; i++)
		{
			Assert.True(guard != null, "shot " + i);
			Spawn("lazer", guard.transform.position.x, guard.transform.position.y);
			s.Run("wait 0.04");
		}
		Assert.True(guard == null);
		// Each lazer scores 100, and the kill adds 500: 13 × 100 + 500 = 1800.
		Assert.Equal(13 * 100 + 500, Score.score);
		guard = Spawn("bossGaurd", 0, 0);
		for (int i = 1; i <= 4; i++)
		{
			Assert.True(guard != null, "booster " + i);
			Spawn("booster", guard.transform.position.x, guard.transform.position.y);
			s.Run("wait 0.04");
		}
		Assert.True(guard == null);
	}

	[Fact]
	public void ShotsMoveAndVanishOnTheirRules()
	{
		Session s = Quiet(4);
		GameObject down = Spawn("enemyLazer", -3, 4), slow = Spawn("Jet1_Lazer", 3, 4);
		GameObject aimed = Spawn("ejet_Lazer", 2, 3);
		s.Run("wait 0.03");
		// The player is moved after 0.03 s, once the aimed shot already exists.
		Obj("Player_Heli").transform.position = new Vector3(-3, -4, 1);
		s.Run("wait 0.47");
		// enemyLazer falls from 4 to about -3.5 in 0.5 s. Jet1_Lazer, more slowly, reaches about 2
		// in the same time.
		Assert.Equal(-3.5f, down.transform.position.y, 0.3);
		Assert.Equal(2f, slow.transform.position.y, 0.1);
		// The aimed shot must be exactly at (0, -4); there is no tolerance.
		Assert.Equal(new[] { 0f, -4f }, new[] { aimed.transform.position.x, aimed.transform.position.y });
		s.Run("wait 0.9");
		Assert.True(down == null);
		Assert.True(aimed == null);
		GameObject[] boss = { Spawn("bossLazer", 0, 3), Spawn("boss3Lazer1", 1, 3), Spawn("Boss4Lazr", 2, 3), Spawn("Plan1Lazer", 3, 3) };
		GameObject plain = Spawn("enemyLazer", 0, 5);
		s.Run("wait 0.1");
		// Setting the static curHealth below zero must clear every boss-type shot in flight while
		// the plain enemyLazer stays.
		Enemy_Health3.curHealth = -1;
		s.Run("wait 0.04");
		Assert.All(boss, b => Assert.True(b == null));
		Assert.True(plain != null);
	}
}
