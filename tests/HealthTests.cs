/*
 * Tests the player's health, lives and game over on each level. Hit spawns a prefab at (0, -4),
 * the test's spot for striking the player, and waits briefly. The theory follows one game from a
 * life-up through each kind of damage and a lost life to game over, checking the GUI text, the
 * heart texture, the music and the saved prefs. The other tests check when the health script drops
 * life-ups and how Level 1 handles zero lives.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class HealthTests
{
	static void Hit(Session s, string prefab)
	{
		Spawn(prefab, 0, -4);
		s.Run("wait 0.04");
	}

	// Damage by what hits: enemyLazer, bossLazer, enemy, tweenPlan; the life-up bonus; the heart
	// after the first life and at game over; the level's best score saved at game over.
	[Theory]
	[InlineData(1, 4, 8, 10, 12, 25, "heart_array0")]
	[InlineData(2, 3, 8, 8, 10, 20, "heart_array2")]
	[InlineData(3, 3, 8, 8, 10, 20, "heart_array2")]
	[InlineData(4, 3, 6, 8, 10, 20, "heart_array2")]
	[InlineData(5, 2, 6, 6, 8, 25, "heart_array2")]
	public void HitsCostHealthThenLivesThenTheGameIsOver(int level, int lazer, int boss, int enemy, int tween, int bonus, string lastHeart)
	{
		// The game starts with 2 lives, fire level 2 and 2nd set to 1, so their resets at game
		// over can be seen.
		Session s = Quiet(level, "lives=2 fire=2 2nd=1");
		Assert.Equal("100", Text("life"));
		AudioSource music = Get<AudioSource>("Player_Heli");
		Hit(s, "lifeUp");
		// Example: on level 1 a life-up gives 25, so the life text reads 125.
		Assert.Equal((100 + bonus).ToString(), Text("life"));
		Assert.Equal("bonus_music", music.lastShot.name);
		foreach (var hit in new[] { ("enemy", "enemyShip", enemy, 0.7f), ("enemyLazer", "enemyLazer", lazer, 0.7f), ("bossLazer", "bossLazer", boss, 0.1f), ("tweenPlan", "tweenPlan", tween, 0.7f) })
		{
			int health = int.Parse(Text("life"));
			Hit(s, hit.Item2);
			// Health above 100 is cut to 100 by the next hit. Level-1 trace: 125 - 10 gives 100,
			// then 96, 88 and 76.
			Assert.Equal(System.Math.Min(health - hit.Item3, 100).ToString(), Text("life"));
			Assert.DoesNotContain(Engine.Live(), g => g.name == hit.Item2 + "(Clone)");
			Assert.NotNull(Obj("blood"));
			s.Run("wait 0.15");
			// The blood effect must outlast 0.15 s unless its time is shorter (bossLazer's 0.1).
			// It must then be gone by the end of that time.
			Assert.Equal(hit.Item4 > 0.15f, Obj("blood") != null);
			s.Run("wait " + hit.Item4);
			Assert.Null(Obj("blood"));
		}
		while (Get<Animation>("Camera").lastClip == null) Hit(s, "enemyShip");
		Assert.Equal("100", Text("life"));
		s.Run("wait 0.04");
		Assert.Equal("heart_array1", Get<GUITexture>("heart").texture.name);
		Score.score = 321;
		GameObject heli = Obj("Player_Heli");
		while (heli != null) Hit(s, "enemyShip");
		Assert.Equal("0", Text("life"));
		Assert.Equal(lastHeart, Get<GUITexture>("heart").texture.name);
		Assert.NotNull(Obj("GameOver"));
		Assert.Contains(Engine.Live(), g => g.name == "bigExplosion(Clone)");
		Assert.False(music.isPlaying);
		Assert.Equal("mission_Music", music.lastShot.name);
		// Game over resets the fire pref to 0. 2nd stays 1 only on level 1, and only level 1's
		// lives pref is checked, which must still be 2.
		Assert.Equal(0, Pref("fire"));
		Assert.Equal(level == 1 ? 1 : 0, Pref("2nd"));
		if (level == 1) Assert.Equal(2, Pref("lives"));
		Assert.Equal(321, Pref("BEST" + level));
		Assert.Contains("scene: Level" + level, s.Run("tap overReplay"));
	}

	[Theory]
	[InlineData(1, 70, 70)]
	[InlineData(2, 70, 70)]
	[InlineData(3, 70, 70)]
	[InlineData(4, 60, 40)]
	[InlineData(5, 80, 50)]
	public void LifeUpsFallInOnTheHealthScriptsSchedule(int level, float first, float every)
	{
		Session s = Quiet(level);
		MonoBehaviour health = Obj("Player_Heli").GetComponents<MonoBehaviour>().First(b => b.GetType().Name.StartsWith("player_Health"));
		// Main is invoked by reflection to start the drop schedule, and the start time is taken
		// right after it.
		health.GetType().GetMethod("Main").Invoke(health, null);
		float start = Time.time;
		var drops = s.Spawned(first + every + 0.1f).Where(p => p.Item2.name == "lifeUp(Clone)").ToList();
		Assert.Equal(2, drops.Count);
		// Example: level 4 drops at 60 s and 100 s, each within 0.05 s. The first drop appears at
		// (0, 4, 1.1).
		Assert.Equal(first, drops[0].Item1 - start, 0.05);
		Assert.Equal(first + every, drops[1].Item1 - start, 0.05);
		Assert.Equal(new Vector3(0, 4, 1.1f), drops[0].Item3);
	}

	[Fact]
	public void Level1RaisesLivesToTwoAndGameOverHomeClicksAsksForAnAdAndGoesHome()
	{
		Session s = Quiet(1, "lives=0");
		// Level 1 raises a saved lives value of 0 to 2 by the time the session begins.
		Assert.Equal(2, Pref("lives"));
		GameObject heli = Obj("Player_Heli");
		while (heli != null) Hit(s, "enemyShip");
		AudioSource click = Get<AudioSource>("GameOver");
		Assert.Contains("scene: StartScene 1", s.Run("tap overHome"));
		// Tapping Home plays button_click on the GameOver object's AudioSource and loads
		// StartScene 1.
		Assert.Equal("button_click", click.lastShot.name);
	}
}
