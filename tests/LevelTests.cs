/*
 * Drives whole levels through a scripted Session and checks what the player sees. The Session
 * receives text commands such as load, hold, wait, tap, click and drag, and it seeds player prefs
 * from a "key=value" string. Assertions then read the scene back through Pos, Obj, All, Text and
 * Pref, and through Spawned, which records a time, object and place for each spawn. One test
 * covers flying, firing, boosting and dragging. One covers the edge and wall stops and the input
 * taps. One covers the spawn schedule of each level up to its boss, and one covers the ship stream
 * in Level3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class LevelTests
{
	/// <summary>
	/// Counts laser clones in one column, allowing 0.001 of drift in x.
	/// </summary>
	static float Lazers(float x) { return All("lazer(Clone)").Count(g => Math.Abs(g.transform.position.x - x) < 0.001f); }

	[Theory]
	[MemberData(nameof(Levels), MemberType = typeof(Session))]
	public void PlayerFliesFiresAndBoosts(int level)
	{
		Session s = new Session("lives=4");
		// Starting from rest, one second of full right input should bring the craft to about x =
		// 3.
		s.Run("load Level" + level, "hold Horizontal 1", "wait 1", "hold Horizontal 0");
		Assert.InRange(Pos("Player_Heli").x, 2.9f, 3.1f);
		s.Run("hold Fire 1", "wait 1", "hold Fire 0");
		float x = Pos("Player_Heli").x;
		// Level 1 fires two columns, 0.2 either side of the craft, with two shots in each after a
		// second of fire; the other levels fire one column.
		if (level == 1) Assert.Equal(new[] { 2f, 2f }, new[] { Lazers(x - 0.2f), Lazers(x + 0.2f) });
		else Assert.Equal(2, Lazers(x));
		Assert.All(All("lazer(Clone)"), g => Assert.True(g.transform.position.y > -3));
		Assert.Equal("2", Text("boostCount"));
		// The boost count starts at 2, and each tap spends one boost and spawns one booster.
		s.Run("tap boost");
		Assert.Equal("1", Text("boostCount"));
		Assert.Equal(1, Pref("Boost"));
		Assert.Single(All("booster(Clone)"));
		// The third tap finds no boost left, so only two boosters exist while the pref stays at 0.
		s.Run("tap boost", "tap boost");
		Assert.Equal(0, Pref("Boost"));
		Assert.Equal(2, All("booster(Clone)").Count);
		// A 30-pixel leftward drag should move the craft about one unit left.
		s.Run("drag -30 0");
		Assert.InRange(Pos("Player_Heli").x, x - 1.1f, x - 0.9f);
		Assert.Contains("scene: StartScene 1", s.Run("key Escape"));
	}

	[Fact]
	public void MovesStopAtTheEdgeAndAtAWallAndTheMouseOrATouchSpendsABoostInLevel1()
	{
		Session s = new Session();
		s.Run("load Level1", "hold Horizontal -1", "wait 3");
		// Three seconds of left input stop the craft at the left edge near x = -4.
		Assert.InRange(Pos("Player_Heli").x, -4.11f, -3.9f);
		// Moving the "Left" object to x = 2 makes it a wall, so moving right now stops near x = 1.
		Obj("Left").transform.position = new Vector3(2, 0, 1);
		s.Run("hold Horizontal 1", "wait 3");
		Assert.InRange(Pos("Player_Heli").x, 0.9f, 1.1f);
		// A device reports a tap as a touch and a mouse click on the same frame.
		Rect boost = Get<GUITexture>("boost").screenRect;
		// The touch sits 40 pixels inside the boost rect, so both inputs hit; the single boost
		// spent shows they count once.
		Input.touchList.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(boost.x + 40, boost.y + 40) });
		s.Run("hold Horizontal 0", "click boost");
		Input.touchList.Clear();
		Assert.Equal(1, Pref("Boost"));
		AudioSource sound = All("booster(Clone)").Single().GetComponent<AudioSource>();
		Assert.Equal("boost_sound", sound.lastShot.name);
		// The sound is cleared and a tenth of a second passes, to check that it plays once rather
		// than every frame.
		sound.lastShot = null;
		s.Run("wait 0.1");
		Assert.Null(sound.lastShot);
		s.Run("click boost");
		Assert.Equal(0, Pref("Boost"));
		Assert.Equal(2, All("booster(Clone)").Count);
	}

	/// <summary>
	/// Wave enemy prefab names, used to check that none spawn after the boss or are still alive at
	/// the end.
	/// </summary>
	static readonly string[] waves = { "enemyShip", "enemyShip1", "Jet", "enemyJet", "EnemyJet", "Jet3", "Jet4", "Plan1", "tweenPlan", "Plane3",
		"VerticalJetEnemy", "HorizontalJetEnemy", "DiagonalEnemyPlane", "PathEnemyPlane", "EnemyPathShooter", "EnemyPathShooterTwo", "stealth",
		"stealth1", "curve_path" };

	// Each level's first wave times (from the level's load) and the boss's time and place.
	[Theory]
	[InlineData(1, "enemyJet=1 Jet=30 enemyShip=80", 100, 0, 4)]
	[InlineData(2, "EnemyJet=1 enemyShip1=20", 30, 0, 3.9f)]
	[InlineData(3, "enemyShip=1 enemyShip1=1 Jet3=1", 30, float.NaN, float.NaN)]
	[InlineData(4, "VerticalJetEnemy=1 HorizontalJetEnemy=5 enemyShip=15 enemyShip1=15", 30, 0, 2.6f)]
	[InlineData(5, "VerticalJetEnemy=1 HorizontalJetEnemy=5 stealth=5 stealth1=5", 30, 0, 1)]
	public void WavesArriveOnTimeAndStopWhenTheBossComes(int level, string firsts, float timer, float bossX, float bossY)
	{
		Session s = new Session("lives=4");
		s.Run("load Level" + level);
		float start = Time.time;
		Obj("Player_Heli").transform.position = new Vector3(-4, -4, 1);
		// Spawns are recorded until 31 seconds past the boss time.
		var spawned = s.Spawned(timer + 31);
		foreach (string[] first in firsts.Split(' ').Select(f => f.Split('=')))
			Assert.InRange(spawned.First(p => p.Item2.name == first[0] + "(Clone)").Item1 - start, float.Parse(first[1]), float.Parse(first[1]) + 0.1f);
		var boss = spawned.Single(p => p.Item2.name == "BossEnemy(Clone)");
		Assert.InRange(boss.Item1 - start, timer, timer + 0.1f);
		// Level 3 places its boss anywhere inside a box, so its data carries NaN and the place is
		// checked by range.
		if (level == 3) Assert.True(boss.Item3.x >= 2.5f && boss.Item3.x <= 3 && boss.Item3.y >= -1 && boss.Item3.y <= 5);
		else Assert.Equal(new[] { bossX, bossY }, new[] { boss.Item3.x, boss.Item3.y });
		Assert.DoesNotContain(spawned, p => p.Item1 > boss.Item1 && waves.Contains(p.Item2.name.Replace("(Clone)", "")));
		Assert.DoesNotContain(Engine.Live(), g => waves.Contains(g.name.Replace("(Clone)", "")));
		// On two items, Aggregate gives the second time minus the first, and the gap between the
		// first two enemyJets must be 3 to one decimal place.
		if (level == 1) Assert.Equal(3, spawned.Where(p => p.Item2.name == "enemyJet(Clone)").Take(2).Select(p => p.Item1).Aggregate((a, b) => b - a), 1);
		if (level == 5) Assert.Single(spawned, p => p.Item2.name == "bossGaurd3(Clone)" && p.Item1 == boss.Item1);
	}

	[Fact]
	public void Level3ShipStreamPausesAndResumesWithCreateDelay()
	{
		Session s = new Session("lives=4");
		s.Run("load Level3");
		float start = Time.time;
		List<float> ships = s.Spawned(29).Where(p => p.Item2.name == "enemyShip(Clone)").Select(p => p.Item1 - start).ToList();
		// Before 22 seconds only one ship spawns, at about 1 second; the stream resumes between
		// 22.7 and 26 seconds.
		Assert.Equal(new[] { 1 }, ships.Where(t => t < 22).Select(t => (int)Math.Round(t)));
		Assert.Contains(ships, t => t > 22.7f && t < 26);
	}
}
