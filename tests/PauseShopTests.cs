/*
 * Checks the pause menu and the shop inside levels. Pausing must set timeScale to 0, freeze time,
 * movement and spawning, and stop the pause audio. Resume, replay and home must restore timeScale
 * to 1. The shop is opened with "tap buy" and checks each purchase against the coin prefs, the
 * pref caps and the bar textures. A last test records the first volleys and checks what each
 * bought gun fires.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class PauseShopTests
{
	[Theory]
	[MemberData(nameof(Levels), MemberType = typeof(Session))]
	public void PauseFreezesPlayAndResumeHomeAndReplayRestoreIt(int level)
	{
		Session s = new Session("lives=4");
		s.Run("load Level" + level, "wait 2", "tap pause");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new Vector3(0, 0, 1), Pos("PauseMenu"));
		Assert.False(Get<AudioSource>("Pause").isPlaying);
		float time = Time.time;
		// Every live object's position is stored, to prove that three seconds of waiting moves
		// nothing and spawns nothing.
		var before = Engine.Live().ToDictionary(g => g, g => g.transform.position);
		Assert.Empty(s.Spawned(3));
		Assert.Equal(time, Time.time);
		Assert.All(before, p => Assert.Equal(p.Value, p.Key.transform.position));
		s.Run("tap resume");
		Assert.Equal(1, Time.timeScale);
		// On resume the pause menu moves back up to y = 0.7.
		Assert.Equal(new Vector3(0, 0.7f, 1), Pos("PauseMenu"));
		Assert.True(Get<AudioSource>("Pause").isPlaying);
		Assert.Equal("resumeSelectors1", Get<GUITexture>("resume").texture.name);
		Assert.Contains("scene: Level" + level, s.Run("tap pause", "tap pauseReplay"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("scene: StartScene 1", s.Run("tap pause", "tap pauseHome"));
		Assert.Equal(1, Time.timeScale);
	}

	static string Bar(string name) { return Get<GUITexture>(name).texture.name; }

	[Fact]
	public void ShopSellsGunLifeAndBoostFor500CoinsEach()
	{
		// 1700 coins at 500 each: one gun buy leaves 1200, and a second gun buy plus a life leaves
		// 200.
		Session s = new Session("COINS=1700");
		s.Run("load Level2", "wait 0.1", "tap buy");
		// While the shop is open the HUD objects are gone and time is stopped.
		Assert.All(new[] { "coins", "score", "life", "boost", "pause" }, hud => Assert.Null(Obj(hud)));
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Obj("shop(Clone)"));
		s.Run("wait 0.1");
		Assert.Equal("1700", Text("shopCoins"));
		Assert.Equal(new[] { "bar_array2", "bar_array0", "bar_array2" }, new[] { Bar("gunType"), Bar("extLife"), Bar("powAttack") });
		s.Run("tap buyFire");
		Assert.Equal(new[] { 1, 1, 1200, 1200 }, new[] { Pref("fire"), Pref("purchased"), Pref("COINS"), Coins.coin });
		s.Run("tap buyFire", "tap buyLife");
		Assert.Equal(new[] { 2, 1, 200, 200 }, new[] { Pref("fire"), Pref("lives"), Pref("COINS"), Coins.coin });
		Assert.Equal(new[] { "bar_array4", "bar_array1" }, new[] { Bar("gunType"), Bar("extLife") });
		// With 200 coins left, a boost buy charges nothing and Boost reads 2.
		s.Run("tap buyBoost");
		Assert.Equal(new[] { 2, 200 }, new[] { Pref("Boost"), Pref("COINS") });
		// A further gun buy with 200 coins sets fire back to 0 and leaves the coins unchanged.
		s.Run("tap buyFire");
		Assert.Equal(new[] { 0, 200 }, new[] { Pref("fire"), Pref("COINS") });
		s.Run("tap shopBack", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Obj("shop(Clone)"));
		Assert.All(new[] { "coins", "score", "life", "boost", "pause" }, hud => Assert.NotNull(Obj(hud)));
	}

	[Fact]
	public void ShopStopsBoostsAndLivesAtFour()
	{
		// Boost and lives start at 3, and a second buy of each is refused at 4, so 5000 − 1000 =
		// 4000 coins remain.
		Session s = new Session("COINS=5000 Boost=3 lives=3");
		s.Run("load Level3", "tap buy", "tap buyBoost", "tap buyBoost", "tap buyLife", "tap buyLife");
		Assert.Equal(new[] { 4, 4, 4000 }, new[] { Pref("Boost"), Pref("lives"), Pref("COINS") });
	}

	// ShopFire's shots around the craft at (0, -4) in its first two volleys, by the "fire" level bought.
	[Theory]
	[InlineData(0, "lazer -0.11 -2.9 lazer 0.11 -2.9 lazer -0.11 -2.9 lazer 0.11 -2.9")]
	[InlineData(1, "lazer -0.11 -2.9 lazer 0.11 -2.9 lazer 0 -2.9 lazer 0.18 -2.9 lazer -0.18 -2.9 lazer 0 -2.9 lazer 0.18 -2.9 lazer -0.18 -2.9")]
	[InlineData(2, "lazer -0.11 -2.9 lazer 0.11 -2.9 Dlazer 0.15 -3 DLazer1 -0.15 -3 lazer -0.11 -2.9 lazer 0.11 -2.9 Dlazer 0.15 -3 DLazer1 -0.15 -3")]
	public void ShopFireShootsTheGunBought(int fire, string volley)
	{
		Session s = new Session("lives=4 fire=" + fire);
		s.Run("load Level3");
		// Laser-tagged spawns in the first 0.8 seconds, as name and position rounded to two
		// decimals.
		var shots = s.Spawned(0.8f).Where(p => p.Item2.tag == "lazer").Select(p => p.Item2.name.Replace("(Clone)", "") + " " +
			Math.Round(p.Item3.x, 2) + " " + Math.Round(p.Item3.y, 2)).ToList();
		string[] v = volley.Split(' ');
		// Parsing and re-printing the expected numbers formats them the same way as the rounded
		// positions, so "-0.11" and "-2.9" compare as text.
		string[] expected = Enumerable.Range(0, v.Length / 3).Select(i => v[3 * i] + " " + float.Parse(v[3 * i + 1]) + " " + float.Parse(v[3 * i + 2])).ToArray();
		Assert.Equal(expected, shots);
	}
}
