/*
 * Tests the game's visual and pickup effects: coin pickups and the coin count, scoring by shot and
 * target, explosions, background scrolling, rotors, camera shake and falling pickups. Each test
 * builds a Session, spawns prefabs at fixed points, advances play time with "wait" commands and
 * reads positions, texture offsets, GUI text and saved prefs. Game objects removed from the scene
 * compare equal to null, so "x == null" is used to check that they have gone.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class EffectTests
{
	[Fact]
	public void CoinPickupAddsARandomAmountShowsItAndSavesIt()
	{
		// COINS starts at 100, so the amount gained is the later count minus 100.
		Session s = new Session("COINS=100");
		s.Run("load Level1", "wait 0.1");
		Assert.Equal("100", Text("coins"));
		Assert.Equal("0", Text("score"));
		// The coin is spawned just above the player's spot and must scroll its texture and fall
		// before it is picked up.
		GameObject coin = Spawn("coin", 0, -2.5f);
		s.Run("wait 0.04");
		Vector2 offset = coin.renderer.material.mainTextureOffset;
		float y = coin.transform.position.y;
		s.Run("wait 0.1");
		Assert.NotEqual(offset, coin.renderer.material.mainTextureOffset);
		Assert.True(coin.transform.position.y < y);
		s.Run("wait 0.3");
		Assert.True(coin == null);
		int gained = Coins.coin - 100;
		Assert.Contains(gained, new[] { 5, 10, 20 });
		Assert.Equal("+" + gained, Text("coinPlus"));
		Assert.Equal(Coins.coin.ToString(), Text("coins"));
		// The new total must appear on screen and also be saved to the COINS pref.
		Assert.Equal(Coins.coin, Pref("COINS"));
		s.Run("wait 0.8");
		Assert.Null(Obj("coinPlus"));
	}

	// Score for each shot on each kind of target (the lazer on enemies is in EnemyTests).
	[Theory]
	[InlineData("lazer", "BossEnemy", 100)]
	[InlineData("booster", "enemyShip", 50)]
	[InlineData("booster", "tweenPlan", 150)]
	[InlineData("booster", "BossEnemy", 400)]
	public void ShotsScoreByWhatTheyHitAndTheScoreIsSaved(string shot, string target, int score)
	{
		Session s = Quiet(4);
		// The target is spawned at (-2, 2), and after 0.04 s the shot is placed 0.5 below its
		// current position. For example, a booster hitting BossEnemy must give 400 both on screen
		// and in SCORE.
		GameObject craft = Spawn(target, -2, 2);
		s.Run("wait 0.04");
		Spawn(shot, craft.transform.position.x, craft.transform.position.y - 0.5f);
		s.Run("wait 0.1");
		Assert.Equal(score, Score.score);
		Assert.Equal(score, Pref("SCORE"));
		Assert.Equal(score.ToString(), Text("score"));
	}

	// Explosions, made late in play, play out from their first frame, remove themselves on time and
	// play their sound only while "ON" is 0.
	[Theory]
	[InlineData("explosion", 0, 4.2f, null)]
	[InlineData("bigExplosion", 0, 3, "exp_sound")]
	[InlineData("smallExplosion", 0, 1, "expl_sound")]
	[InlineData("bigExplosion", 1, 3, null)]
	public void ExplosionsPlayOutAndGo(string prefab, int on, float life, string sound)
	{
		Session s = Quiet(1, "ON=" + on);
		// Two seconds of play pass first, so the explosion is made late in play.
		s.Run("wait 2");
		GameObject blast = Spawn(prefab, 0, 0);
		s.Run("wait 0.04");
		AudioSource audio = blast.GetComponent<AudioSource>();
		// Null stands for "no sound": the prefab has no AudioSource, or no clip was played on it.
		Assert.Equal(sound, audio == null || audio.lastShot == null ? null : audio.lastShot.name);
		if (prefab == "explosion")
		{
			Vector2 offset = blast.renderer.material.mainTextureOffset;
			s.Run("wait 0.2");
			Assert.NotEqual(offset, blast.renderer.material.mainTextureOffset);
			// The 0.2 s already waited is taken from the lifetime, so the later waits still
			// measure from spawn.
			life -= 0.2f;
		}
		// Worked check for bigExplosion (life 3): it must still exist 0.04 + 2.8 = 2.84 s after
		// spawn and be gone by 3.14 s.
		s.Run("wait " + (life - 0.2f));
		Assert.True(blast != null);
		s.Run("wait 0.3");
		Assert.True(blast == null);
	}

	[Fact]
	public void BackgroundScrollsRotorsSpinAndFollowAndTheCameraShakesAndSettles()
	{
		Session s = Quiet(1);
		s.Run("wait 1");
		// The background's y offset must equal Time.time to three decimal places, which is one
		// unit per second of play.
		Assert.Equal(Time.time, Get<Renderer>("Background").material.mainTextureOffset.y, 3);
		Quaternion spin = Obj("Rotor").transform.rotation;
		s.Run("hold Horizontal 1", "wait 1");
		// While the player moves, the rotor keeps within 0.11 of the player's x.
		Assert.Equal(Pos("Player_Heli").x, Pos("Rotor").x, 0.11);
		Assert.NotEqual(spin, Obj("Rotor").transform.rotation);
		GameObject boss = Spawn("BossEnemy", 0, 3);
		s.Run("wait 0.04");
		spin = boss.transform.rotation;
		s.Run("wait 0.04");
		Assert.NotEqual(spin, boss.transform.rotation);
		Vector3 at = Pos("Camera");
		s.Run("click Shake", "wait 0.04");
		Assert.NotEqual(at, Pos("Camera"));
		// The shake moves the camera by at most 0.3. One second later the camera must be back at
		// its exact start with no rotation.
		Assert.True((Pos("Camera") - at).magnitude <= 0.3f);
		s.Run("wait 1");
		Assert.Equal(at, Pos("Camera"));
		Assert.Equal(Quaternion.identity, Obj("Camera").transform.rotation);
	}

	// Pickups fall at their speed and go on the player, the lower wall or their timer.
	[Theory]
	[InlineData("throwBoost", 2, 4)]
	[InlineData("lifeUp", 3, 3)]
	[InlineData("fireUp", 2, 5)]
	public void PickupsFallAndGo(string prefab, float speed, float gone)
	{
		Session s = Quiet(1);
		GameObject far = Spawn(prefab, -3, 2), onPlayer = Spawn(prefab, 0, -3);
		s.Run("wait 0.5");
		// The expected y is 2 minus speed times 0.5 s. lifeUp at 3 per second, for example, should
		// be near 0.5.
		Assert.Equal(2 - speed * 0.5f, far.transform.position.y, 0.1);
		// The copy spawned on the player is removed at once, except fireUp, which stays.
		Assert.Equal(prefab == "fireUp", onPlayer != null);
		s.Run("wait " + (gone - 0.4f));
		// In total the far copy is checked gone.1 s after its lifetime column; throwBoost, for
		// example, at 4.1 s.
		Assert.True(far == null);
	}
}
