/*
 * Tests the boss stage of each level through a Session. Boss shortens every public timer field on
 * the player so the boss comes in at once, and then requires exactly one boss clone. Bar reads the
 * health bar as the text of the last GUI box. Shoot spawns a player shot on a target and waits
 * briefly for the hit to land. The theory follows one boss from its first shots to its death, the
 * end-of-mission screen and a reload. The facts cover the Level-5 guard's hit count and the
 * mission Home button.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class BossTests
{
	/// <summary>
	/// Type.GetField with only a name finds public fields, so only a public timer is shortened. The
	/// same 0.01 s is written to every behaviour that has one.
	/// </summary>
	static GameObject Boss(Session s, int level)
	{
		foreach (MonoBehaviour b in Obj("Player_Heli").GetComponents<MonoBehaviour>())
			if (b.GetType().GetField("timer") != null) b.GetType().GetField("timer").SetValue(b, 0.01f);
		s.Run("wait 0.04");
		return All("BossEnemy(Clone)").Single();
	}

	/// <summary>
	/// The bar must be the last box drawn in the frame. Its text has the form "current/100".
	/// </summary>
	static string Bar() { return Engine.gui.Last(i => i.kind == "box").text; }

	/// <summary>
	/// The shot starts 0.2 above the target's centre, so it overlaps the target as soon as it
	/// exists.
	/// </summary>
	static void Shoot(Session s, string shot, GameObject target)
	{
		Spawn(shot, target.transform.position.x, target.transform.position.y + 0.2f);
		s.Run("wait 0.04");
	}

	// The boss's shots in its first 0.9 s, what a lazer and a booster take, how far it jumps on a
	// hit, its health bar (on the screen) and death, the unlock that only rises, where
	// "missionNext" goes, and a full-health boss on a replay.
	[Theory]
	[InlineData(1, "bossLazer", 6, 2, 10, 0.15f, "slideDown", "Level2")]
	[InlineData(2, "bossLazer boss3Lazer1", 4, 2, 8, 0.25f, "slideDown", "Level3")]
	[InlineData(3, "boss3Lazer boss3Lazer1 boss3Lazer2", 6, 3, 8, 0, "slideDown", "Level4")]
	[InlineData(4, "Boss4Lazr", 8, 2, 10, 0, "slideDown4", "Level5")]
	[InlineData(5, "Boss4Lazr", 4, 1.5f, 10, 0, "slideDown", "SelectLevel")]
	public void BossFightsDiesAndTheMissionCompletes(int level, string shots, int count, float lazer, float booster, float jump, string slide, string next)
	{
		// Level4 raises the unlock from 3 to 4; the others keep a higher one.
		Session s = Quiet(level, "lives=4 BEST2=99999 unlocked=" + (level == 4 ? 3 : 4));
		GameObject boss = Boss(s, level);
		if (level == 1) Object.Destroy(boss.GetComponent<Movement>());
		// Each spawn in the first 0.9 s is reduced to its prefab name. Names not listed in the
		// shots column are ignored by the count below. Level 3, for example, needs six spawns
		// among its three listed names.
		var fired = s.Spawned(0.9f).Select(p => p.Item2.name.Replace("(Clone)", "")).ToList();
		// Passing Contains as a method group counts the names that equal one of the
		// space-separated entries.
		Assert.Equal(count, fired.Count(shots.Split(' ').Contains));
		Assert.Equal("100/100", Bar());
		Rect bar = Engine.gui.Last(i => i.kind == "box").rect;
		// The whole bar must lie within the screen's width.
		Assert.True(bar.x >= 0 && bar.x + bar.width <= Screen.width);
		float y = boss.transform.position.y;
		Shoot(s, "lazer", boss);
		// Level 2 example: a lazer takes 2 from 100, so the bar reads "98/100". The booster then
		// takes 8 more, leaving "90/100".
		Assert.Equal((100 - lazer) + "/100", Bar());
		// The boss jumps up by the column's value on a hit and is back at its old y after 0.5 s.
		// The comparisons use three decimal places.
		Assert.Equal(y + jump, boss.transform.position.y, 3);
		s.Run("wait 0.5");
		Assert.Equal(y, boss.transform.position.y, 3);
		Shoot(s, "booster", boss);
		Assert.Equal((100 - lazer - booster) + "/100", Bar());
		AudioSource music = Get<AudioSource>("Player_Heli");
		// SetValue with a null target means curHealth is a static field. Setting it to exactly one
		// lazer's damage makes the next lazer the killing shot.
		boss.GetComponents<MonoBehaviour>().First(b => b.GetType().Name.StartsWith("Enemy_Health")).GetType().GetField("curHealth").SetValue(null, lazer);
		// BEST2 starts at 99999, so level 2 keeps it. Level 5 expects 1000 more than the 555 set
		// here, and the other levels expect 555.
		Score.score = 555;
		Shoot(s, "lazer", boss);
		Assert.True(boss == null);
		Assert.Contains(Engine.Live(), g => g.name == "bigExplosion(Clone)");
		Assert.Equal("Cam", Get<Animation>("Camera").lastClip);
		Assert.Equal(slide, Get<Animation>("Mission").lastClip);
		Assert.False(music.isPlaying);
		Assert.Equal("mission_Music", music.lastShot.name);
		Assert.Equal(level == 2 ? 99999 : level == 5 ? 1555 : 555, Pref("BEST" + level));
		Assert.Equal(4, Pref("unlocked"));
		// The tap's output must name the next scene: SelectLevel after level 5, otherwise the next
		// level.
		Assert.Contains("scene: " + next, s.Run("tap missionNext"));
		s.Run("load Level" + level);
		Boss(s, level);
		// After a reload the bar is full again, even though the last fight set the static
		// curHealth directly.
		Assert.Equal("100/100", Bar());
	}

	[Fact]
	public void Level5GuardTakes25ShotsThenTheTopBossStartsFiring()
	{
		// Example of the count: 24 lazers at 100 points each give 2400 and leave the guard
		// standing. The 25th lazer removes it and adds a further 500.
		Session s = Quiet(5);
		Boss(s, 5);
		GameObject guard = All("bossGaurd3(Clone)").Single();
		for (int i = 0; i < 24; i++) Shoot(s, "lazer", guard);
		Assert.True(guard != null);
		Assert.Equal(2400, Score.score);
		// While the guard lives, the top boss spawns no boss3Lazer shots in 0.1 s.
		var fired = s.Spawned(0.1f).Count(p => p.Item2.name.StartsWith("boss3Lazer"));
		Assert.Equal(0, fired);
		Shoot(s, "lazer", guard);
		Assert.True(guard == null);
		Assert.Equal(2500 + 500, Score.score);
		Assert.Equal("boss5move", Get<Animation>("boss5").lastClip);
		var shots = s.Spawned(1.7f).Where(p => p.Item2.name.StartsWith("boss3Lazer")).ToList();
		Assert.Equal(6, shots.Count);
		// Over 1.7 s the top boss fires six boss3Lazer shots, and the first three come in the
		// order 0, 1, 2.
		Assert.Equal(new[] { "boss3Lazer(Clone)", "boss3Lazer1(Clone)", "boss3Lazer2(Clone)" }, shots.Take(3).Select(p => p.Item2.name));
	}

	[Fact]
	public void Level5GuardCountsABoosterAsThreeShots()
	{
		Session s = Quiet(5);
		Boss(s, 5);
		GameObject guard = All("bossGaurd3(Clone)").Single();
		for (int i = 0; i < 7; i++) Shoot(s, "booster", guard);
		Assert.True(guard != null);
		Shoot(s, "booster", guard);
		Assert.True(guard == null);
	}

	[Fact]
	public void MissionHomeGoesToTheStartMenu()
	{
		Session s = Quiet(3);
		Assert.Contains("scene: StartScene 1", s.Run("tap missionHome"));
	}
}
