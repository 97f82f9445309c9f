// The game's scenes, built in code as ../shared/DESIGN.md lists them. Art and sound are blank
// named placeholders; each reference field of a script is wired to the scene object or prefab
// that the scene names for it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Prefabs of the scene being built, by name; Build empties it, Wire and Named search it, and
	/// the host's spawn command instantiates from it.
	/// </summary>
	public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
	/// <summary>
	/// Per-object wiring text of "field=name" pairs, keyed by object name and read only by Wire.
	/// </summary>
	static Dictionary<string, string> maps = new Dictionary<string, string>();
	/// <summary>
	/// Scene-wide wiring text: shared at the start of each build, with a level's spawns appended.
	/// </summary>
	static string common;
	/// <summary>
	/// Count of buttons made so far in this build, which places each new button in the next grid
	/// cell.
	/// </summary>
	static int slot;

	/// <summary>
	/// Scripts that get an AudioSource added to their object just ahead of the script itself in
	/// Obj.
	/// </summary>
	static readonly Type[] needsAudio = { typeof(Booster), typeof(Small_Expolsion), typeof(bigExplosion), typeof(GameoverGUI), typeof(GameoverGUI1),
		typeof(GameoverGUI2), typeof(GameoverGUI3), typeof(GameOver4), typeof(missionComplte), typeof(missionComplte1), typeof(missionComplte2),
		typeof(missionComplte3), typeof(missionComplte4) };
	/// <summary>
	/// Scripts that get a Renderer added to their object just ahead of the script itself in Obj.
	/// </summary>
	static readonly Type[] needsRenderer = { typeof(UVScrolling), typeof(throw_Coins), typeof(TileAnimatorScroller), typeof(RotatedTileScroller),
		typeof(coinPlan3), typeof(throw_Life), typeof(Explossion), typeof(EnemyJet), typeof(enemyShip1) };

	// Fields that no scene object or prefab of the same name answers.
	static readonly string shared = "explossion=explosion lazer_Pref=lazer lazer_Pref1=lazer lazer_Pref2=lazer throw_boost=throwBoost FireUp=fireUp " +
		"life_Up=lifeUp throw_Coins=coin jet_Lazer2=enemyLazer stealthLazer=Plan1Lazer bossLazer1=bossLazer bossLazer2=bossLazer " +
		"boss2Lazer=bossLazer boss2Lazer1=boss3Lazer1 centerLazer=Boss4Lazr centerLazer1=Boss4Lazr SideLazer=Boss4Lazr sideLazer1=Boss4Lazr " +
		"Jet2Lazer=jet4lazer Jet2Lazer1=jet4lazer Jet2Lazer2=jet4lazer bossEnemy=BossEnemy " +
		"HorizontalJetEnemy.throw_Coins=RotatedTileScroller Plane3.throw_Coins=coinPlan3 LazerScript.explossion=smallExplosion " +
		"Dlazer.explossion=smallExplosion DLazer1.explossion=smallExplosion" +
		string.Concat(Enumerable.Range(1, 5).Select(n => " Enemy_Health" + n + ".explossion=bigExplosion player_Health" + n + ".explossion=bigExplosion"));

	/// <summary>
	/// What differs between levels: the script types for the player, its health, the end screens,
	/// pause and boss, plus wiring pairs for the enemies the level spawns.
	/// </summary>
	class Level
	{
		public Type player, health, gameOver, mission, pause;
		public Type[] boss;
		public string spawns;
	}

	/// <summary>
	/// Entry n - 1 builds scene "Level" + n, so the array length sets how many levels Find knows.
	/// </summary>
	static readonly Level[] levels =
	{
		new Level { player = typeof(player_script), health = typeof(player_Health1), gameOver = typeof(GameoverGUI), mission = typeof(missionComplte),
			pause = typeof(pause1), boss = new[] { typeof(Boss), typeof(Enemy_Health1), typeof(Movement) },
			spawns = "enemyShip=enemyShip JetPrefab=Jet JetPrefab2=enemyJet" },
		new Level { player = typeof(Plyr_script2), health = typeof(player_Health2), gameOver = typeof(GameoverGUI1), mission = typeof(missionComplte1),
			pause = typeof(pause2), boss = new[] { typeof(Boss2Gun), typeof(Enemy_Health2) },
			spawns = "enemyShip=enemyShip1 JetPrefab=EnemyJet tweenPlan=tweenPlan tweenPlan2=Plan1" },
		new Level { player = typeof(Plyr_script3), health = typeof(player_Health3), gameOver = typeof(GameoverGUI2), mission = typeof(missionComplte2),
			pause = typeof(pause3), boss = new[] { typeof(Boss3), typeof(Enemy_Health3) },
			spawns = "enemyShip=enemyShip enemyShip1=enemyShip1 Jet1=Jet3 tweenPlan=PathEnemyPlane tweenPlan1=EnemyPathShooter" },
		new Level { player = typeof(Plyr_script4), health = typeof(player_Health4), gameOver = typeof(GameoverGUI3), mission = typeof(missionComplte3),
			pause = typeof(pause4), boss = new[] { typeof(Boss4), typeof(Enemy_Health4) },
			spawns = "enemyShip=enemyShip enemyShip1=enemyShip1 Jet1=Jet4 Jet11=VerticalJetEnemy Jet12=HorizontalJetEnemy Jet2=DiagonalEnemyPlane " +
				"tweenPlan=EnemyPathShooterTwo tweenPlan1=Plane3" },
		new Level { player = typeof(Plyr_script5), health = typeof(player_Health5), gameOver = typeof(GameOver4), mission = typeof(missionComplte4),
			pause = typeof(pause5), boss = new[] { typeof(Enemy_Health5) },
			spawns = "PairedJet=VerticalJetEnemy AngledPairJet=HorizontalJetEnemy stealth=stealth stealth1=stealth1 FormationJet=Jet4 SingleJet=EnemyJet " +
				"Plane1=Plan1 Plane2=Jet3 Plane3=Plane3 Level5Jet=curve_path enemyShip=enemyShip enemyShip1=enemyShip1 BossGaurd=bossGaurd3" },
	};

	// The builder of the named scene, or null where there is none.
	public static Action Find(string name)
	{
		// Each match returns a closure that builds only when Engine.Load calls it, after the old
		// scene is cleared.
		if (name == "StartScene 1") return () => Build(StartScene);
		if (name == "SelectLevel") return () => Build(SelectLevel);
		if (name == "Win") return () => Build(() => Obj("Win", 0, 0, "Untagged", typeof(Win_script)));
		for (int n = 1; n <= levels.Length; n++)
		{
			Level level = levels[n - 1];
			// The closure captures the loop variable n, but it is returned in the same pass, so n
			// keeps its value: "Level3" builds levels[2] with n = 3.
			if (name == "Level" + n) return () => Build(() => LevelScene(level, n));
		}
		return null;
	}

	static void Build(Action content)
	{
		// All static build state is reset first, so no prefab, map or button slot carries over
		// from the previous scene.
		prefabs.Clear();
		maps.Clear();
		common = shared;
		slot = 0;
		content();
		// Wiring waits until every object and prefab exists, because a field may name something
		// made later; Engine.Load calls the builder before Awake and Start, so scripts see their
		// fields already set.
		foreach (GameObject g in Engine.scene.Concat(prefabs.Values).ToList()) Wire(g);
	}

	static void StartScene()
	{
		Obj("Menu", 0, 0, "Untagged", typeof(Start_Scene));
		foreach (string b in new[] { "play", "audiob", "share", "more", "credit" }) Button(b);
	}

	static void SelectLevel()
	{
		selection select = Obj("Select", 0, 0, "Untagged", typeof(selection)).GetComponent<selection>();
		// Five level entries stepping 0.05 up from y 0.5, of which only Level1 starts active.
		select.levels = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			select.levels[i] = Obj("Level" + (i + 1), 0.5f, 0.5f + 0.05f * i);
			select.levels[i].active = i == 0;
		}
		foreach (string b in new[] { "lockedImg", "next", "prev", "play", "back", "load", "badge" }) Button(b);
		// The "load" button starts hidden.
		Engine.scene.First(g => g.name == "load").active = false;
		Text("scoring");
	}

	static void LevelScene(Level level, int n)
	{
		Obj("Camera", 0, 0, "Untagged", typeof(Animation), typeof(Camerashake));
		Obj("Background", 0, 0, "Untagged", typeof(UVScrolling));
		GameObject heli = Obj("Player_Heli", 0, -4, "Player", level.player, level.health, typeof(Coins), typeof(ShopFire), typeof(touch_move));
		heli.AddComponent<BoxCollider>();
		// The player type differs per level, so speed is set by reflection; every level's player
		// script needs a public field named speed, set to 3.
		heli.GetComponent(level.player).GetType().GetField("speed").SetValue(heli.GetComponent(level.player), 3f);
		heli.GetComponent<Coins>().RandomCoin = new[] { 5, 10, 20 };
		maps["Player_Heli"] = "fire=boostCount boost_Text=boostCount gameover=GameOver gameover1=GameOver coin_Text=coins image=coinPlus";
		Obj("Rotor", 0, -4, "Untagged", typeof(rotor), typeof(FollowTransform));
		maps["Rotor"] = "targetTransform=Player_Heli";
		// The player scripts stop a move to the right on a "Left" contact, so that wall stands on the right.
		Wall("Left", 5, 0.5f, 1, 40);
		Wall("Right", -5, 0.5f, 1, 40);
		Wall("upper", 0, 6, 40, 1);
		Wall("lower", 0, -5.5f, 40, 1);

		Obj("score", 0, 0, "Untagged", typeof(Score)).AddComponent<GUIText>();
		maps["score"] = "scoring=score";
		Text("coins");
		// The coin bonus text starts hidden, as do the blood button and the GameOver object below.
		Text("coinPlus").active = false;
		Text("life", "100");
		Text("boostCount");
		Button("boost");
		Button("heart");
		Button("blood").active = false;

		Obj("Mission", 0, 0, "mission", typeof(Animation), level.mission);
		maps["Mission"] = "home=missionHome next=missionNext";
		Button("missionHome");
		Button("missionNext");
		Obj("GameOver", 0, 0, "Untagged", level.gameOver).active = false;
		maps["GameOver"] = "home=overHome replay=overReplay";
		Button("overHome");
		Button("overReplay");
		// An empty object that Pause's GameManager, gm and cameraObject fields are all wired to.
		Obj("PauseMenu", 0, 0.7f);
		Obj("Pause", 0, 0, "Untagged", level.pause);
		maps["Pause"] = "home=pauseHome replay=pauseReplay GameManager=PauseMenu gm=PauseMenu cameraObject=PauseMenu";
		foreach (string b in new[] { "pause", "resume", "pauseHome", "pauseReplay" }) Button(b);
		Obj("BuyNow", 0, 0, "Untagged", typeof(BuyNow));
		maps["BuyNow"] = "Buy=buy lives=life";
		foreach (string b in new[] { "buy", "shopBack", "buyFire", "buyBoost", "buyLife", "gunType", "extLife", "powAttack" }) Button(b);
		Text("shopCoins");
		// The shop is a prefab, so it stays out of the scene until something instantiates it.
		Prefab("shop", "Untagged", 0, typeof(Shop));
		maps["shop"] = "back=shopBack ExtLife=extLife coinText=shopCoins lives=life";

		// Path takes x, y pairs: "New Path 1" has two nodes, (4, 5) and (-4, -7).
		Path("New Path 1", 4, 5, -4, -7);
		Path("New Path 2", 2, 3, -3, 0, 3, -3, 0, -7);
		Path("New Path 21", -2, 3, 3, 0, -3, -3, 0, -7);
		Path("New Path 31", 2, 3, -3, 1, 3, -2, -2, -7);
		Path("New Path 41", -2, 3, 3, 1, -3, -2, 2, -7);
		Path("New Path 42", 2, 2, -3, 0, 3, -3, -2, -7);
		Path("New Path 51", 0, 1.5f, 6, 3.2f);
		Path("New Path 52", 0, 1.5f, -6, 3.2f);
		// Only level 5 has this boss object in the scene from the start.
		if (n == 5) Obj("boss5", 0, 3.5f, "boss5", typeof(Boss5), typeof(Animation), typeof(bossRotor));

		Prefab("lazer", "lazer", 0.2f, typeof(LazerScript));
		Prefab("Dlazer", "lazer", 0.2f, typeof(Dlazer));
		Prefab("DLazer1", "lazer", 0.2f, typeof(DLazer1));
		Prefab("booster", "booster", 1, typeof(Booster));
		Prefab("coin", "coin", 0.5f, typeof(throw_Coins));
		Prefab("TileAnimatorScroller", "coin", 0.5f, typeof(TileAnimatorScroller));
		Prefab("RotatedTileScroller", "coin", 0.5f, typeof(RotatedTileScroller));
		Prefab("coinPlan3", "coin", 0.5f, typeof(coinPlan3));
		Prefab("lifeUp", "life_Up", 0.5f, typeof(throw_Life));
		Prefab("throwBoost", "throw_boost", 0.5f, typeof(ThrowBoost));
		Prefab("fireUp", "Untagged", 0, typeof(ScaleDownAndDestroy));
		// The explosion prefab's fps is set here to 10, so Wire, which fills only null fields,
		// never touches it.
		Prefab("explosion", "Untagged", 0, typeof(Explossion)).GetComponent<Explossion>().fps = 10;
		Prefab("smallExplosion", "Untagged", 0, typeof(Small_Expolsion));
		Prefab("bigExplosion", "Untagged", 0, typeof(bigExplosion));
		// These enemy prefabs are named after their script type, so wiring by type name finds
		// them.
		foreach (Type t in new[] { typeof(enemyShip), typeof(enemyShip1), typeof(Jet), typeof(enemyJet), typeof(EnemyJet), typeof(Plane3),
			typeof(VerticalJetEnemy), typeof(HorizontalJetEnemy), typeof(curve_path) })
			Prefab(t.Name, "enemy", 0.6f, t);
		Prefab("Jet3", "enemy", 0.6f, typeof(Jet3), typeof(AI));
		Prefab("Jet4", "enemy", 0.6f, typeof(Jet4), typeof(Movement2));
		Prefab("tweenPlan", "tweenPlan", 0.6f, typeof(tweenPlan), typeof(path1));
		Prefab("Plan1", "tweenPlan", 0.6f, typeof(Plan1), typeof(Path2));
		Prefab("DiagonalEnemyPlane", "tweenPlan", 0.6f, typeof(DiagonalEnemyPlane), typeof(PathMover));
		foreach (Type t in new[] { typeof(PathEnemyPlane), typeof(EnemyPathShooter), typeof(EnemyPathShooterTwo) }) Prefab(t.Name, "tweenPlan", 0.6f, t);
		Prefab("stealth", "stealth", 0.6f, typeof(stealth), typeof(ST_Path));
		Prefab("stealth1", "stealth", 0.6f, typeof(stealth1), typeof(ST_Path1));
		// A guard takes many shots, so it is not tagged "enemy", which one shot destroys.
		Prefab("bossGaurd", "BossEnemy", 0.6f, typeof(bossGaurd), typeof(Movement3));
		Prefab("bossGaurd3", "BossEnemy", 0.6f, typeof(bossGaurd3));
		foreach (Type t in new[] { typeof(enemyLazer), typeof(jetLazer), typeof(Jet1_Lazer), typeof(ejet_Lazer), typeof(Plan1Lazer), typeof(jet4lazer) })
			Prefab(t.Name, "enemyLazer", 0.2f, t);
		foreach (Type t in new[] { typeof(bossLazer), typeof(boss3Lazer), typeof(boss3Lazer1), typeof(boss3Lazer2), typeof(Boss4Lazr) })
			Prefab(t.Name, "bossLazer", 0.2f, t);
		// The boss gets no collider from Prefab (size 0), then a 3 by 1.5 box of its own.
		GameObject boss = Prefab("BossEnemy", "BossEnemy", 0, level.boss.Concat(new[] { typeof(bossRotor) }).ToArray());
		boss.AddComponent<BoxCollider>().size = new Vector3(3, 1.5f, 1);
		// Appended after shared, so a spawn key that shared also has wins, because Wire keeps the
		// last pair for each key.
		common += " " + level.spawns;
	}

	static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged", params Type[] scripts)
	{
		GameObject g = new GameObject(name) { tag = tag };
		// Every object sits at z 1.
		g.transform.position = new Vector3(x, y, 1);
		foreach (Type t in scripts)
		{
			// The Renderer or AudioSource goes on before the script, so it is already on the
			// object when the script is attached.
			if (needsRenderer.Contains(t)) g.AddComponent<Renderer>();
			if (needsAudio.Contains(t)) g.AddComponent<AudioSource>();
			g.AddComponent(t);
		}
		return g;
	}

	static GameObject Prefab(string name, string tag, float size, params Type[] scripts)
	{
		GameObject g = Obj(name, 0, 0, tag, scripts);
		// A size gives a box twice as tall as wide: 0.6 gives 0.6 by 1.2; a size of 0 adds no
		// collider.
		if (size > 0) g.AddComponent<BoxCollider>().size = new Vector3(size, size * 2, 1);
		// MakePrefab takes the object out of Engine.scene, so it is neither woken nor updated;
		// Wire still reaches it through prefabs.
		Engine.MakePrefab(g);
		prefabs[name] = g;
		return g;
	}

	static void Wall(string tag, float x, float y, float width, float height)
	{
		Obj(tag, x, y, tag).AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
	}

	// Each button has a screen rectangle of its own: 80 pixels square, on a grid.
	static GUITexture Button(string name)
	{
		// Eight cells to a row: slot 9 gives x = 0.08 + 0.12 * 1 = 0.2 and y = 0.1 + 0.15 * 1 =
		// 0.25.
		GUITexture t = Obj(name, 0.08f + 0.12f * (slot % 8), 0.1f + 0.15f * (slot / 8)).AddComponent<GUITexture>();
		slot++;
		// The inset centres an 80 by 80 pixel square on the object's position.
		t.pixelInset = new Rect(-40, -40, 80, 80);
		// The texture is named after the button, so Show prints which button it is.
		t.texture = new Texture2D(name);
		return t;
	}

	static GUIText Text(string name, string text = "")
	{
		GUIText t = Obj(name).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	static void Path(string name, params float[] xy)
	{
		iTweenPath p = Obj(name).AddComponent<iTweenPath>();
		p.pathName = name;
		// Numbers are taken in pairs, so an odd last number is dropped by the integer division.
		p.nodes = Enumerable.Range(0, xy.Length / 2).Select(i => new Vector3(xy[2 * i], xy[2 * i + 1], 1)).ToArray();
	}

	// Sets each empty public field of the object's scripts: from the object's own map, the scene's
	// common map, a scene object or prefab of the field's name, or a blank named placeholder.
	static void Wire(GameObject g)
	{
		string map;
		// An object without a map leaves map null, which the concatenation below treats as empty.
		maps.TryGetValue(g.name, out map);
		// Object pairs come after common ones, and the last pair for a key wins, so an object's
		// own map overrides the scene's.
		Dictionary<string, string> names = (common + " " + map).Split(' ').Where(p => p.Contains("="))
			.Select(p => p.Split('=')).GroupBy(p => p[0]).ToDictionary(p => p.Key, p => p.Last()[1]);
		foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
			foreach (var f in b.GetType().GetFields().Where(f => !f.IsStatic && f.GetValue(b) == null))
			{
				if (f.FieldType == typeof(AudioClip)) f.SetValue(b, new AudioClip(f.Name));
				else if (f.FieldType == typeof(Texture2D)) f.SetValue(b, new Texture2D(f.Name));
				else if (f.FieldType == typeof(Texture2D[]))
					f.SetValue(b, Enumerable.Range(0, f.Name.EndsWith("_array") ? 5 : 2).Select(i => new Texture2D(f.Name + i)).ToArray());
				else if (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType))
				{
					string name;
					// A key "Type.field" is tried first, then "field", then the field's own name:
					// LazerScript's explossion field gets smallExplosion, while other scripts'
					// explossion gets explosion.
					if (!names.TryGetValue(b.GetType().Name + "." + f.Name, out name) && !names.TryGetValue(f.Name, out name)) name = f.Name;
					GameObject target = Named(name);
					// A Component field gets the target's component of that type, which is null
					// where the target has none; with no target at all the field stays null.
					if (target != null) f.SetValue(b, f.FieldType == typeof(GameObject) ? target : (object)target.GetComponent(f.FieldType));
				}
			}
	}

	/// <summary>
	/// Order of search: a prefab of exactly that name, then a scene object of exactly that name,
	/// then a prefab whose name matches once underscores are dropped and case ignored, so a name
	/// such as jet_Lazer finds the prefab jetLazer; scene objects are never matched loosely.
	/// </summary>
	static GameObject Named(string name)
	{
		Func<string, string> plain = s => s.Replace("_", "").ToLowerInvariant();
		return prefabs.Values.FirstOrDefault(p => p.name == name) ?? Engine.scene.FirstOrDefault(o => o.name == name)
			?? prefabs.Values.FirstOrDefault(p => plain(p.name) == plain(name));
	}
}
