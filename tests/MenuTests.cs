/*
 * Walks the menu scenes: the start menu's sound toggle, store, credits and quit, the level
 * select's paging and locks, and the win screen's buttons. Each test starts a Session, optionally
 * seeded with prefs, and checks scene names and errors through the text that Run returns. Audio
 * sources, button textures and prefs are also checked. The level select's current index is read
 * and set through the shared selection.LevelIndex.
 */
using UnityEngine;
using Xunit;
using static Session;

public class MenuTests
{
	[Fact]
	public void StartMenuPlaysTogglesSoundOpensStoreAndQuits()
	{
		Session s = new Session();
		Assert.True(Get<AudioSource>("Menu").isPlaying);
		// A fresh start plays the menu music and sets "first" to 1.
		Assert.Equal(1, Pref("first"));
		// ON works inverted: 1 means sound off, with the music stopped and texture 0 shown, and 0
		// means sound on.
		s.Run("tap audiob");
		Assert.Equal(1, Pref("ON"));
		Assert.False(Get<AudioSource>("Menu").isPlaying);
		Assert.Equal("audiobSelectors0", Get<GUITexture>("audiob").texture.name);
		s.Run("tap audiob");
		Assert.Equal(0, Pref("ON"));
		Assert.True(Get<AudioSource>("Menu").isPlaying);
		Assert.Equal("audiobSelectors1", Get<GUITexture>("audiob").texture.name);
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Games", s.Run("tap more"));
		s.Run("tap credit");
		Assert.Equal("creditSelectors1", Get<GUITexture>("credit").texture.name);
		// Unknown scenes and objects give an error in the output and leave the start scene loaded.
		Assert.Contains("no scene: Nowhere", s.Run("load Nowhere"));
		Assert.Contains("cannot tap nothing", s.Run("tap nothing"));
		Assert.Equal("StartScene 1", Application.loadedLevelName);
		Assert.Contains("scene: SelectLevel", s.Run("tap play"));
		Assert.Contains("scene: StartScene 1", s.Run("tap back"));
		Assert.Contains("quit", s.Run("key Escape"));
	}

	[Fact]
	public void ReturningPlayerWithSoundOffStartsSilent()
	{
		// A returning player whose ON pref is 1 gets no music.
		new Session("first=1 ON=1");
		Assert.False(Get<AudioSource>("Menu").isPlaying);
		Assert.Equal("audiobSelectors0", Get<GUITexture>("audiob").texture.name);
	}

	[Fact]
	public void LevelSelectStepsThroughLevelsAndLocksThoseNotUnlocked()
	{
		// With no unlocked pref, only level 1 can be played; the BEST prefs give each level's
		// score line.
		Session s = new Session("BEST1=120 BEST2=340 BEST5=9");
		s.Run("tap play", "wait 0.1");
		Assert.Equal("120", Text("scoring"));
		Assert.Null(Obj("lockedImg"));
		s.Run("tap next");
		Assert.Null(Obj("Level1"));
		Assert.NotNull(Obj("Level2"));
		Assert.Equal("340", Text("scoring"));
		Assert.Equal(Pos("Level2").y, Pos("lockedImg").y);
		// Play on a locked level makes no "load" object and stays on SelectLevel.
		s.Run("tap play");
		Assert.Null(Obj("load"));
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		// From index 1, four more nexts stop at 4, and five prevs from 4 stop at 0, so the index
		// stays between 0 and 4.
		s.Run("tap next", "tap next", "tap next", "tap next");
		Assert.Equal(4, selection.LevelIndex);
		Assert.Equal("9", Text("scoring"));
		s.Run("tap prev", "tap prev", "tap prev", "tap prev", "tap prev");
		Assert.Equal(0, selection.LevelIndex);
		Assert.NotNull(Obj("Level1"));
		Assert.Contains("scene: Level1", s.Run("tap play"));
	}

	[Fact]
	public void LevelSelectPlaysAnUnlockedLevelAndStartsEachVisitAtTheFirst()
	{
		// With unlocked = 1, level 2 is playable, and leaving and coming back resets the index to
		// 0.
		Session s = new Session("unlocked=1 BEST1=5 BEST2=7");
		s.Run("tap play", "tap next", "tap back", "tap play");
		Assert.Equal(0, selection.LevelIndex);
		Assert.Equal("5", Text("scoring"));
		s.Run("tap next");
		Assert.Null(Obj("lockedImg"));
		Assert.Contains("scene: Level2", s.Run("tap play"));
	}

	[Fact]
	public void WinScreenShowsScoreAndReplaysGoesOnOrQuits()
	{
		// The win screen shows the SCORE pref as a label.
		Session s = new Session("SCORE=777");
		s.Run("load Win", "wait 0.1");
		string shown = s.Run("show");
		Assert.Contains("gui label \"YOU WON\"", shown);
		Assert.Contains("gui label \"Trophy\"", shown);
		Assert.Contains("gui label \"777\"", shown);
		// With index 2, Next Level loads Level4 (index + 2) and REPLAY loads Level3 (index + 1).
		selection.LevelIndex = 2;
		Assert.Contains("scene: Level4", s.Run("click Next Level"));
		s.Run("load Win", "wait 0.1");
		Assert.Contains("scene: Level3", s.Run("click REPLAY"));
		s.Run("load Win", "wait 0.1");
		Assert.Contains("quit", s.Run("click EXIT"));
	}
}
