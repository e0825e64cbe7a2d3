// The scenes, built as Unity's editor would: objects with the game's own components, their public
// fields set, and prefabs marked. Art is a blank Renderer, sounds are clips that carry a name.
// World units: the camera sees x -8..8, y -4.5..4.5; GUI objects are placed in screen fractions.
using System;
using UnityEngine;

/// <summary>
/// Builds the two levels in code for Host: Register hands it one builder per level name, and Host
/// calls that builder while it loads the level. Objects passed through Prefab stay out of the
/// running scene and serve only as templates that can be copied later.
/// </summary>
public static class Scenes {
	public static void Register() {
		// These names must match the ones given to Host.Load; Program loads "Menu" first, and a
		// name with no builder gives an empty scene.
		Host.Register("Menu", Menu);
		Host.Register("InGame", InGame);
	}

	/// <summary>
	/// Every object goes through here. The parent is set before the local position, so x and y are
	/// relative to the parent when there is one. z is always 0.
	/// </summary>
	static GameObject Obj(string name, float x, float y, Transform parent = null, string tag = "Untagged") {
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Art(string name, float x, float y, Transform parent = null, string tag = "Untagged") {
		GameObject g = Obj(name, x, y, parent, tag);
		g.AddComponent<Renderer>();
		return g;
	}

	/// <summary>
	/// Boxes are triggers unless false is passed. Only solid boxes on objects without a Rigidbody
	/// are what a falling body lands on in Host's physics.
	/// </summary>
	static void Box(GameObject g, float w, float h, bool trigger = true) {
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.size = new Vector3(w, h, 1);
		box.isTrigger = trigger;
	}

	/// <summary>
	/// A GUI object's position is its centre in screen fractions, which Program.Point turns into
	/// pixels. Its scale holds its width and height in the same fractions; for example, 0.3 by 0.15
	/// is 30% by 15% of the screen.
	/// </summary>
	static GameObject Gui(string name, float x, float y, float w, float h, Transform parent = null) {
		GameObject g = Obj(name, x, y, parent);
		g.transform.localScale = new Vector3(w, h, 1);
		g.AddComponent<GUITexture>();
		return g;
	}

	/// <summary>
	/// Program.Status reads these back by object name through GameObject.Find, which returns the
	/// first match, so names such as Score must stay unique in the scene.
	/// </summary>
	static GameObject Text(string name, float x, float y, string text) {
		GameObject g = Obj(name, x, y);
		g.AddComponent<GUIText>().text = text;
		g.AddComponent<FontSize>();
		return g;
	}

	/// <summary>
	/// Returns the same object so a call can wrap a builder inline.
	/// </summary>
	static GameObject Prefab(GameObject g) {
		Host.Prefab(g);
		return g;
	}

	/// <summary>
	/// Makes one clip per name. A repeated name, such as "creep die" below, gives two separate
	/// clips.
	/// </summary>
	static AudioClip[] Clips(params string[] names) {
		return Array.ConvertAll(names, n => new AudioClip { name = n });
	}

	/// <summary>
	/// The menu holds only the click sound, two buttons and ControlTouch, which turns mouse presses
	/// into touches on the buttons.
	/// </summary>
	static void Menu() {
		GameObject audio = Obj("AudioController", 0, 0);
		audio.AddComponent<AudioSource>().clip = Clips("click")[0];
		audio.AddComponent<AudioController>();
		Gui("PlayClassic", 0.5f, 0.6f, 0.3f, 0.15f).AddComponent<ControlPlayClassic>();
		Gui("PlayAdvanced", 0.5f, 0.35f, 0.3f, 0.15f).AddComponent<ControlPlayAdvanced>();
		Obj("Touch", 0, 0).AddComponent<ControlTouch>();
	}

	// A road piece: solid, with its surface and the check at its right end.
	static GameObject Road(float x) {
		// Centred at y -3 and 1 high, the road's surface is at y -2.5, where Top sits 0.1 thick.
		// Check at local x 3 is the right edge of a piece 6 wide.
		GameObject road = Art("RoadLand", x, -3, null, "road");
		road.AddComponent<RoadControl>();
		Box(road, 6, 1, false);
		Box(Obj("Top", 0, 0.5f, road.transform, "checkfoot"), 6, 0.1f);
		GameObject check = Obj("Check", 3, 0, road.transform);
		check.AddComponent<GetCheckRoad>();
		Box(check, 0.2f, 0.2f);
		return road;
	}

	/// <summary>
	/// Built twice, once live and once as the mainPlayer prefab, and both share the same shot
	/// prefabs. Its box is 1.5 high and centred at y -1.75, so its bottom and its Foot are both at
	/// -2.5, the road's surface.
	/// </summary>
	static GameObject Player(string name, GameObject shot, GameObject darkShot) {
		GameObject player = Obj(name, -5.4f, -1.75f, null, "player");
		Box(player, 1, 1.5f, false);
		player.AddComponent<Rigidbody>();
		ControlPlayer control = player.AddComponent<ControlPlayer>();
		control.rangerWeapon = shot;
		control.darkWeapon = darkShot;
		GameObject graphic = Art("Graphic", 0, 0, player.transform);
		graphic.AddComponent<AnimationTexture>();
		graphic.AddComponent<FlipTexture>();
		// Placed 0.9 ahead and 1.2 wide, the melee box reaches from 0.3 to 1.5 in front of the
		// centre. It starts inactive until OnSetActiveMele switches it on.
		GameObject mele = Obj("AreaMele", 0.9f, 0, player.transform, "mele");
		Box(mele, 1.2f, 1.5f);
		mele.SetActive(false);
		GameObject foot = Obj("Foot", 0, -0.75f, player.transform);
		foot.AddComponent<GetFoot>();
		Box(foot, 0.8f, 0.1f);
		// The effect starts hidden; OnSetActiveEffectCast shows it and scales it by its level.
		Art("EffectCast", 0, 0, player.transform).SetActive(false);
		return player;
	}

	/// <summary>
	/// The new() constraint on T is needed because AddComponent requires it.
	/// </summary>
	static GameObject Item<T>(string name) where T : Component, new() {
		GameObject item = Prefab(Art(name, 0, 0, null, "item"));
		item.AddComponent<RoadControl>();
		item.AddComponent<ControlPositionItems>();
		Box(item, 1, 1);
		item.AddComponent<T>();
		return item;
	}

	// A power point; inside a group it removes only itself.
	static GameObject Point(string type, float x = 0, Transform group = null) {
		// A loose point becomes an item-tagged prefab with its own RoadControl at speedA 8. A
		// grouped point is an untagged child at local x and gets no RoadControl of its own.
		GameObject point = group != null ? Obj(type + "Point", x, 0, group) : Prefab(Obj(type + "Point", 0, 0, null, "item"));
		Box(point, 0.6f, 0.6f);
		if (group == null) point.AddComponent<RoadControl>().speedA = 8;
		ControllItemPoint control = point.AddComponent<ControllItemPoint>();
		control.type = type;
		control.graphic = Art("Graphic", 0, 0, point.transform);
		control.graphic.AddComponent<AnimationItems>().useParent = group != null;
		return point;
	}

	/// <summary>
	/// Places three points at local x 0, 1 and 2 under one prefab that has a single RoadControl.
	/// </summary>
	static GameObject Group(string type) {
		GameObject group = Prefab(Obj(type + "Group", 0, 0, null, "item"));
		group.AddComponent<RoadControl>();
		for (int i = 0; i < 3; i++) Point(type, i, group.transform);
		return group;
	}

	/// <summary>
	/// ControlEnemy receives the power point prefab in point; the fire trap is given null. The
	/// speeds passed below are all negative.
	/// </summary>
	static GameObject Enemy(string name, string type, GameObject point, float speed) {
		GameObject enemy = Prefab(Obj(name, 0, 0));
		ControlEnemy control = enemy.AddComponent<ControlEnemy>();
		control.typeEnemy = type;
		control.point = point;
		control.speedMove = speed;
		control.graphicE = Art("Graphic", 0, 0, enemy.transform);
		control.graphicE.AddComponent<EnemyAnimationTexture>();
		return enemy;
	}

	/// <summary>
	/// A shot prefab is a square trigger w across, tagged ranger. An empty type marks the plain
	/// shot and "dark" marks the dark one.
	/// </summary>
	static GameObject Shot(string name, string type, float w) {
		GameObject shot = Prefab(Art(name, 0, 0, null, "ranger"));
		Box(shot, w, w);
		shot.AddComponent<RangerControl>().speed = 0.3f;
		shot.AddComponent<RangerGetEnemy>().type = type;
		return shot;
	}

	static GameObject Explosion() {
		GameObject explosion = Prefab(Art("Explosion", 0, 0));
		explosion.AddComponent<ControlExplosion>();
		AnimationExplosion anim = explosion.AddComponent<AnimationExplosion>();
		// Setting the column count equal to the cell count makes a single row of 5 cells.
		anim.colCount = anim.totalCells = 5;
		return explosion;
	}

	/// <summary>
	/// The skill uses the same explosion prefab as its boss. Its End graphic starts hidden.
	/// </summary>
	static GameObject BossSkill(GameObject explosion) {
		GameObject skill = Prefab(Obj("BossSkill", 0, 0));
		Box(skill, 1, 1);
		ControlSkillBoss control = skill.AddComponent<ControlSkillBoss>();
		control.graphicSkill = Art("Skill", 0, 0, skill.transform);
		control.graphicSkill.AddComponent<AnimationSkillBoss>();
		control.graphicEnd = Art("End", 0, 0, skill.transform);
		control.graphicEnd.AddComponent<AnimationSkillBoss>().hasEnd = true;
		control.graphicEnd.SetActive(false);
		control.childS = explosion;
		return skill;
	}

	static GameObject Boss(GameObject explosion) {
		GameObject boss = Prefab(Obj("Boss", 0, 0));
		Box(boss, 3, 5);
		ControllBoss control = boss.AddComponent<ControllBoss>();
		control.explosion = explosion;
		control.skillB = BossSkill(explosion);
		control.graphics = Art("Graphic", 0, 0, boss.transform);
		control.graphics.AddComponent<AnimationSkillBoss>();
		control.bloodE = Obj("Blood", 0, 0, boss.transform);
		control.bloodE.AddComponent<ControlBloodBoss>();
		// The Drops graphic is the one animation here built with hasAutoEnd set.
		Art("Drops", 0, 0, control.bloodE.transform).AddComponent<AnimationBlood>().hasAutoEnd = true;
		return boss;
	}

	static void InGame() {
		GameObject cam = Obj("Main Camera", 0, 0);
		// The camera sits at z -10, behind the scene objects, which all lie at z 0.
		cam.transform.localPosition = new Vector3(0, 0, -10);
		GameObject gm = Obj("GameManagement", 0, 0);
		ManagerGameControll manager = gm.AddComponent<ManagerGameControll>();
		ControlDistances distances = gm.AddComponent<ControlDistances>();
		ControlAffactionOther other = gm.AddComponent<ControlAffactionOther>();
		gm.AddComponent<ControlScores>().scoreText = Text("Score", 0.05f, 0.97f, "0");
		gm.AddComponent<ShakeCamera>().camTransform = cam.transform;
		gm.AddComponent<ControlTouch>();
		Obj("VirateController", 0, 0).AddComponent<VibrateControlInGAme>();
		GameObject music = Obj("Music", 0, 0);
		music.AddComponent<AudioSource>().clip = Clips("music")[0];
		music.AddComponent<AudioBGInGame>();

		// The position in this array is the index: audioSG[i] gets the clips of entry i. For
		// example, entry 1 holds "jump", the index ControlPlayer sends with INeedAudio when it
		// jumps.
		string[][] clips = {
			new[] { "mele", "ranger" }, new[] { "jump" }, new[] { "wave", "dragon" }, new[] { "hurt" }, new[] { "cast" },
			new[] { "creep call", "bat call", "trap call" }, new[] { "creep die", "creep die", "boss dead" }, new[] { "boss skill" },
			new[] { "red point", "blue point" }, new[] { "food" }, new[] { "life" }, new[] { "shake" }, new[] { "boss damage" },
			new[] { "boss blood" }, new[] { "game over" } };
		// The array is sized from clips, so adding an entry adds an audio object.
		manager.audioSG = new GameObject[clips.Length];
		for (int i = 0; i < clips.Length; i++) {
			manager.audioSG[i] = Obj("Audio" + i, 0, 0);
			manager.audioSG[i].AddComponent<AudioSource>();
			AudioInGame audio = manager.audioSG[i].AddComponent<AudioInGame>();
			audio.clips = Clips(clips[i]);
			audio.autoMute = true;
		}

		// Two backgrounds move at different speeds, 0.1 and 0.05.
		distances.BG1 = Art("BG1", 0, 0);
		distances.BG1.AddComponent<AnimationBackground>().speed = 0.1f;
		distances.BG2 = Art("BG2", 0, 0);
		distances.BG2.AddComponent<AnimationBackground>().speed = 0.05f;

		// Three roads at -6, 0 and 6 cover x -9 to 9, wider than the camera's view of -8 to 8.
		for (int x = -6; x <= 6; x += 6) Road(x);
		// A fourth road is built at 0 and then marked as a prefab, which takes it out of the
		// running scene.
		manager.RoadLand = Prefab(Road(0));
		// Wide enough that a road's check is not stepped over after the first speed-ups; its left edge stays
		// clear of the first road's check, and a pit under the land ends a fall as a fire trap does.
		Box(Obj("CheckRoad", 4.7f, -3, null, "checkroad"), 2.8f, 4);
		// Centred at y -6 and 30 wide, the pit spans x -15 to 15 and y -6.5 to -5.5, below the
		// road's bottom at -3.5.
		GameObject pit = Obj("Pit", 0, -6);
		pit.AddComponent<GetTrap>();
		Box(pit, 30, 1);
		// The player respawns 3.25 above its start height of -1.75. Roads, enemies and items spawn
		// at x 9.5 to 10, and the boss at 11, all beyond the camera's right edge at 8.
		manager.spawnPointPlayer = Obj("SpawnPlayer", -5.4f, 1.5f).transform;
		manager.spawnPointRoad = Obj("SpawnRoad", 9.5f, -3).transform;
		manager.spawnPointEnemy = Obj("SpawnEnemy", 10, -1.8f).transform;
		manager.spawnPointItems = Obj("SpawnItems", 10, 1).transform;
		// The boss spawn is stored as a GameObject, while the other spawn points are stored as
		// Transforms.
		distances.spawnBoss = Obj("SpawnBoss", 11, 0);

		GameObject shot = Shot("Shot", "", 0.5f), darkShot = Shot("DarkShot", "dark", 1);
		Player("Player", shot, darkShot);
		manager.mainPlayer = Prefab(Player("mainPlayer", shot, darkShot));

		// Blue serves both as the bat's point and as one of the items below.
		GameObject red = Point("red"), blue = Point("blue");
		GameObject creep = Enemy("LandCreep", "land", red, -0.15f);
		foreach (string side in new[] { "left", "right" }) {
			// The creep's feet sit at x ±0.4 and y -0.7 under it, and each is named for its side.
			GameObject foot = Obj("Foot" + side, side == "left" ? -0.4f : 0.4f, -0.7f, creep.transform);
			foot.AddComponent<ControlCheckTrapInLand>().type = side;
			Box(foot, 0.2f, 0.1f);
		}
		GameObject fire = Obj("AreaFire", 0, 0, creep.transform);
		fire.AddComponent<ControlPhysicEnemy>().allowWall = true;
		Box(fire, 1, 1.5f);
		GameObject bat = Enemy("Bat", "air", blue, -0.1f);
		Box(bat, 1, 1);
		// The fire trap carries GetTrap, as the pit does.
		GameObject trap = Enemy("FireTrap", "trap", null, -0.12f);
		trap.AddComponent<GetTrap>();
		Box(trap, 1, 1);
		// The enemies are listed in the order creep, bat, trap.
		manager.miniEnemy = new[] { creep, bat, trap };

		GameObject food = Item<ControlHeathItem>("Food");
		food.AddComponent<OpacityItem>().opc = 1;
		GameObject ammo = Item<ItemRangerGetPlayer>("Shots");
		ammo.GetComponent<ItemRangerGetPlayer>().quantity = 5;
		manager.items = new[] { food, Item<ItemRotateGetPlayer>("RotateItem"), ammo, blue };
		GameObject blueGroup = Group("blue");
		// The Rock is tagged rock, 4 high and placed at (1, -2) within the blue group.
		Box(Obj("Rock", 1, -2, blueGroup.transform, "rock"), 1, 4);
		manager.groupItems = new[] { Group("red"), blueGroup };

		GameObject wave = Prefab(Obj("WaveSkill", 0, 0, null, "ranger"));
		Box(wave, 1, 3);
		wave.AddComponent<MoveOfDmgSkill>();
		wave.AddComponent<ControlSkillWave>();
		AnimationWaveSkill waveAnim = Art("Graphic", 0, 0, wave.transform).AddComponent<AnimationWaveSkill>();
		// As with the explosion, this gives a single row, here of 8 cells.
		waveAnim.colCount = waveAnim.totalCells = 8;
		GameObject dragon = Prefab(Art("DragonSkill", 0, 0, null, "ranger"));
		Box(dragon, 1.5f, 1.5f);
		dragon.AddComponent<ControllSkillDragon>();
		manager.skillers = new[] { wave, dragon };
		manager.rotateS = Prefab(Obj("RotateSkill", 0, 0, null, "rotate"));
		Box(manager.rotateS, 2, 2);
		GameObject rotateArt = Art("Graphic", 0, 0, manager.rotateS.transform);
		rotateArt.AddComponent<SkillAnimationTexture>().type = "rotate";
		// The rotate skill's graphic is handed to its controller as graphicR.
		manager.rotateS.AddComponent<RotationSkillcontroller>().graphicR = rotateArt;

		// The boss gets its own explosion prefab, which its skill shares.
		distances.bossGame = Boss(Explosion());
		other.lifeEffect = Prefab(Art("LifeEffect", 0, 0, null, "flash"));
		Box(other.lifeEffect, 3, 3);
		other.lifeEffect.AddComponent<ControllLifeEffection>();

		// Program.Status reads Distance, Lives and Ammo by these names.
		distances.distanceText = Text("Distance", 0.5f, 0.97f, "0");
		manager.reborn = Text("Lives", 0.8f, 0.97f, "0");
		manager.ranger = Text("Ammo", 0.9f, 0.97f, "0");
		manager.quantitySSkill = new[] { Text("WaveCount", 0.7f, 0.05f, "0"), Text("DragonCount", 0.55f, 0.05f, "0") };
		// The bar's width of 0.117 is the width Program.Points divides by, so a full bar reads
		// 0.117 / 0.117 × 500 = 500, the HP ControlPlayer sets at Start. A bar of 0.0585 reads
		// 250.
		manager.hpBar = Gui("HPBar", 0.1165f, 0.916f, 0.117f, 0.016f);
		manager.PowerPoint = new[] { Gui("BluePower", 0.298f, 0.93f, 0.108f, 0.023f), Gui("RedPower", 0.298f, 0.967f, 0.108f, 0.023f) };
		other.hurtPlayer = Gui("Hurt", 0.5f, 0.5f, 1, 1);
		distances.heathBarController = Obj("BossBar", 0, 0);
		// BossHP is 0.33 wide, the width Program.Points uses for it. It sits under BossBar, which
		// starts inactive, and Status prints boss HP only while GameObject.Find can see BossBar.
		distances.hpBoss = Gui("BossHP", 0.5f, 0.83f, 0.33f, 0.02f, distances.heathBarController.transform);
		distances.heathBarController.SetActive(false);
		distances.distanceCurrent = Gui("DistanceMarker", 0.666f, 0.9f, 0.02f, 0.03f);
		other.comboEffect = Obj("Combo", 0, 0);
		GameObject comboArt = Art("Graphic", 0, 0, other.comboEffect.transform);
		comboArt.AddComponent<AnimationCombo>();
		other.comboEffect.AddComponent<ControlCombo>().graphicC = comboArt;

		manager.JumpController = Gui("Jump", 0.1f, 0.15f, 0.15f, 0.2f);
		manager.JumpController.AddComponent<JumpController>();
		manager.MeleController = Gui("Attack", 0.9f, 0.15f, 0.15f, 0.2f);
		manager.MeleController.AddComponent<MeleController>();
		// The Wave and Dragon buttons are children of GameManagement, unlike the Jump and Attack
		// buttons.
		manager.waveCtrl = Gui("Wave", 0.7f, 0.15f, 0.12f, 0.15f, gm.transform);
		manager.waveCtrl.AddComponent<GetTouchWave>();
		manager.dragonCtrl = Gui("Dragon", 0.55f, 0.15f, 0.12f, 0.15f, gm.transform);
		manager.dragonCtrl.AddComponent<GetTouchDragon>();
		GameObject intro = Obj("Intro", 0, 0);
		intro.AddComponent<ControlIntroTap>();
		// TapIntro covers the whole screen under Intro.
		Gui("TapIntro", 0.5f, 0.5f, 1, 1, intro.transform).AddComponent<GetTapIntro>();
		// The GameOver panel is centred at x -1 and 2 wide, so it spans -2 to 0 and starts off the
		// left of the screen.
		manager.gameOverBG = Gui("GameOver", -1, 0.5f, 2, 1);
		manager.gameOverBG.AddComponent<GetTapGameOver>();
		// The game starts with 2 lives and a road speed of -0.12.
		manager.lifePlayer = 2;
		manager.speedRoad = -0.12f;
	}
}
