/*
 * Tests that play the game's own Menu and InGame scenes through the Play helpers and the host, one
 * job of the game each. Each test loads a level, then alternates input with time. Input is a typed
 * command through Play.Do, a direct SendMessage or a prefab placed with Play.Spawn. Time passes as
 * whole steps with Host.Run or as seconds with Play.Wait. The tests then check object state, GUI
 * texts and the lines the stub engine writes for sounds, vibration and level loads. Sounds appear
 * as "sound: clip (source)", so many checks search the captured output. Play.Game seeds the random
 * generator with 5, which makes spawn times repeatable.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of the game, played through the example's scenes.
public class JobTests {
	/// <summary>
	/// Looked up again on each access through Play.M, so it finds the new manager after every scene
	/// load.
	/// </summary>
	static ManagerGameControll M { get { return Play.M; } }
	/// <summary>
	/// The tests read rowNumber to see which animation row is showing: 1 while running, 2 after a
	/// jump and 3 during a melee attack.
	/// </summary>
	static AnimationTexture Graphic { get { return Play.Player.transform.Find("Graphic").GetComponent<AnimationTexture>(); } }

	[Fact]
	public void MenuButtonDimsRestoresAndLoadsTheGame() {
		Scenes.Register();
		Host.Load("Menu");
		GUITexture play = GameObject.Find("PlayClassic").GetComponent<GUITexture>();
		Host.MouseDown(Program.Point(play.gameObject));
		Assert.Equal(0f, play.color.a);
		// The release at (5,5) is far from the button, so alpha returns to 0.7 but no level loads;
		// only a press and release on the button does.
		Host.MouseUp(new Vector3(5, 5, 0));
		Assert.Equal(0.7f, play.color.a);
		Assert.Equal("Menu", Host.Level);
		// Checks the order: the click sound is written before the InGame load line.
		Assert.Contains("sound: click (AudioController)\nlevel: InGame", Play.Do("tap PlayAdvanced"));
		Assert.Equal("InGame", Host.Level);
	}

	[Fact]
	public void IntroPulsesUntilATap() {
		Play.Game();
		GUITexture overlay = GameObject.Find("TapIntro").GetComponent<GUITexture>();
		float[] alpha = new float[50];
		// Takes one alpha sample per step for 50 steps; the overlay must peak near 0.5, rise over
		// the first ten samples and fall between samples 20 and 35.
		for (int i = 0; i < alpha.Length; i++) {
			Host.Run(1);
			alpha[i] = overlay.color.a;
		}
		Assert.Equal(0.5f, alpha.Max(), 2);
		Assert.True(alpha[10] > alpha[0] && alpha[35] < alpha[20]);
		Play.Do("tap TapIntro");
		Assert.False(GameObject.Find("Intro"));
	}

	[Fact]
	public void RoadsChainBackgroundsScrollDistanceClimbsAndSpeedUps() {
		// 99 lives keep the run going for the whole minute the test watches.
		Play.Game(99);
		GameObject road = GameObject.FindGameObjectsWithTag("road")[2];
		Play.Wait(1);
		// Expects 6 − 0.12 × 50 = 0 after one second, so this road piece has moved from x 6 to x
		// 0.
		Assert.Equal(6 - 0.12f * 50, road.transform.position.x, 2);
		Assert.Contains(GameObject.FindGameObjectsWithTag("road"), r => r.name == "RoadLand(Clone)");
		Assert.Equal(0.098f, GameObject.Find("BG1").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
		// The second background scrolls at half the rate of the first: 0.049 against 0.098.
		Assert.Equal(0.049f, GameObject.Find("BG2").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
		Play.Wait(9);
		Assert.InRange(int.Parse(Play.Text("Distance")), 95, 100);
		float speed = M.speedRoad;
		// At 10 s of play the speed is captured; it must hold until 29.9 s and rise by 1.05 times
		// by 30.4 s.
		Play.Wait(19.9f);
		Assert.Equal(speed, M.speedRoad);
		Play.Wait(0.5f);
		// The assignment inside the assert makes the raised speed the new baseline for the next
		// check: unchanged at 59.9 s, changed by 60.6 s.
		Assert.Equal(speed * 1.05f, speed = M.speedRoad, 4);
		Play.Wait(29.5f);
		Assert.Equal(speed, M.speedRoad);
		Play.Wait(0.7f);
		Assert.NotEqual(speed, M.speedRoad);
		Play.Wait(10);
		Assert.Contains(GameObject.FindGameObjectsWithTag("road"), r => r.transform.position.x > 0);
		// Time spent in the menu counts for nothing.
		Host.Load("Menu");
		Play.Wait(30);
		Play.Do("tap PlayClassic");
		Play.Wait(1);
		// One second of a new game must show only 5 to 10, so the 30 s spent in the menu did not
		// add distance. The boss, which comes at about 25.5 s of play, must not be there either.
		Assert.InRange(int.Parse(Play.Text("Distance")), 5, 10);
		Assert.False(GameObject.Find("Boss(Clone)"));
	}

	[Fact]
	public void EnemiesComeWithTheirCallWalkLeftAndLeave() {
		Play.Game();
		// The first enemy must appear between 0.58 and 0.62 s, with its call on Audio5, at x 10 to
		// zero decimals.
		Play.Wait(0.58f);
		Assert.Empty(Object.FindObjectsOfType<ControlEnemy>());
		string said = Play.Wait(0.04f);
		ControlEnemy enemy = Assert.Single(Object.FindObjectsOfType<ControlEnemy>());
		Assert.Contains(" call (Audio5)", said);
		Assert.Equal(10f, enemy.transform.position.x, 0);
		Play.Wait(0.6f);
		Assert.True(enemy.transform.position.x < 9.5f);
		Assert.Equal(2, Object.FindObjectsOfType<ControlEnemy>().Length);
		// A bat placed near the left edge, at x −7.9, must be gone within two steps.
		GameObject bat = Play.Spawn(M.miniEnemy[1], -7.9f, 3);
		Host.Run(2);
		Assert.False(bat);
		GameObject creep = Play.Spawn(M.miniEnemy[0], 3, 2);
		Play.Spawn(M.groupItems[1], 2, 4);
		Host.Run(5);
		// Expects 2.05 after five steps, written as 3 − 0.15 − 4 × 0.2; the item group placed at
		// (2,4) is spawned beside the creep first.
		Assert.Equal(3 - 0.15f - 4 * 0.2f, creep.transform.position.x, 2);
		// Placed 3.2 past the third road piece at y −1.8, where the creep should have no road
		// under it; it must be removed within one step.
		GameObject hanging = Play.Spawn(M.miniEnemy[0], GameObject.FindGameObjectsWithTag("road")[2].transform.position.x + 3.2f, -1.8f);
		Host.Run(1);
		Assert.False(hanging);
	}

	[Fact]
	public void JumpRisesShowsRowTwoPlaysAndLandsAgain() {
		Play.Game();
		Host.Run(2);
		Transform player = Play.Player.transform;
		float ground = player.position.y;
		Assert.Equal(1, Graphic.rowNumber);
		Assert.Contains("sound: jump (Audio1)", Play.Do("tap Jump"));
		Assert.Equal(2, Graphic.rowNumber);
		Play.Wait(0.3f);
		// 0.3 s after the tap the player must be more than 1 above the ground; by 1.6 s it must be
		// back at ground height and showing row 1.
		Assert.True(player.position.y > ground + 1);
		Play.Wait(1.3f);
		Assert.Equal(ground, player.position.y, 2);
		Assert.Equal(1, Graphic.rowNumber);
		// A second jump after landing must work again, unlike a tap while in the air.
		Play.Do("tap Jump");
		Play.Wait(0.2f);
		Assert.True(player.position.y > ground + 1);
	}

	[Fact]
	public void MeleeKillsAnEnemyForPointsAndADroppedPoint() {
		Play.Game();
		Host.Run(2);
		// The bat is placed beside the player at (−3.8, −1.75), inside the melee area.
		GameObject bat = Play.Spawn(M.miniEnemy[1], -3.8f, -1.75f);
		string said = Play.Do("tap Attack");
		Assert.Contains("sound: mele (Audio0)", said);
		Assert.Equal(3, Graphic.rowNumber);
		Assert.True(GameObject.Find("AreaMele"));
		said += Play.Wait(0.3f);
		Assert.Contains("sound: creep die (Audio6)", said);
		Assert.False(bat);
		said += Play.Wait(1);
		Assert.Contains("sound: blue point (Audio8)", said);
		// The score reaches 35 only after the dropped blue point has been collected within the
		// following second.
		Assert.Equal("35", Play.Text("Score"));
	}

	[Fact]
	public void ShotsItemGivesFiveShotsThatKillThenMeleeAgain() {
		Play.Game();
		Host.Run(2);
		// items[2] gives five shots and 20 points, as the next two checks show.
		Play.OnPlayer(M.items[2]);
		Play.Wait(0.5f);
		Assert.Equal("5", Play.Text("Ammo"));
		Assert.Equal("20", Play.Text("Score"));
		GameObject bat = Play.Spawn(M.miniEnemy[1], 0, Play.Player.transform.position.y);
		Assert.Contains("sound: ranger (Audio0)", Play.Do("tap Attack"));
		Assert.Equal("4", Play.Text("Ammo"));
		GameObject shot = GameObject.Find("Shot(Clone)");
		// While ammo remains, Attack fires a shot instead of opening the melee area.
		Assert.False(GameObject.Find("AreaMele"));
		Play.Wait(0.5f);
		Assert.False(bat);
		Assert.False(shot);
		// Four more taps use the remaining four shots; once ammo is 0, Attack opens the melee area
		// again and ammo stays at 0.
		for (int i = 0; i < 4; i++) Play.Do("tap Attack");
		Assert.Equal("0", Play.Text("Ammo"));
		Play.Wait(0.5f);
		Play.Do("tap Attack");
		Assert.True(GameObject.Find("AreaMele"));
		Assert.Equal("0", Play.Text("Ammo"));
	}

	[Fact]
	public void HoldingAttackCastsLevelOneThenTwo() {
		Play.Game();
		Host.Run(2);
		GameObject effect = Play.Player.transform.Find("EffectCast").gameObject;
		Vector3 button = Program.Point(GameObject.Find("Attack"));
		Host.MouseDown(button);
		// Holding Attack gives no cast by 0.7 s. The first cast comes by 0.9 s with scale 1, the
		// second by 2.3 s with scale 2, and release hides the effect.
		Play.Wait(0.7f);
		Assert.False(effect.activeSelf);
		Assert.Contains("sound: cast (Audio4)", Play.Wait(0.2f));
		Assert.True(effect.activeSelf);
		Assert.Equal(1f, effect.transform.localScale.x);
		Assert.Contains("sound: cast (Audio4)", Play.Wait(1.4f));
		Assert.Equal(2f, effect.transform.localScale.x);
		Host.MouseUp(button);
		Assert.False(effect.activeSelf);
	}

	[Fact]
	public void PowerPointsFillBarsAndAddCharges() {
		Play.Game();
		Host.Run(2);
		// The red and blue points are the point prefabs dropped by the first two enemy kinds.
		GameObject red = M.miniEnemy[0].GetComponent<ControlEnemy>().point, blue = M.miniEnemy[1].GetComponent<ControlEnemy>().point;
		Assert.False(GameObject.Find("Dragon"));
		string said = "";
		for (int i = 0; i < 31; i++) {
			Play.OnPlayer(red);
			said += Play.Wait(0.02f);
			Play.OnPlayer(blue);
			said += Play.Wait(0.02f);
			// After one red point the bar is 0.108 / 30 wide, so 30 points fill its 0.108 width.
			// Thirty-one of each give one charge of each and show both buttons.
			if (i == 0) Assert.Equal(0.108f / 30, GameObject.Find("RedPower").transform.localScale.x, 4);
		}
		Assert.Contains("sound: red point (Audio8)", said);
		Assert.Equal("1", Play.Text("DragonCount"));
		Assert.Equal("1", Play.Text("WaveCount"));
		Assert.True(GameObject.Find("Dragon") && GameObject.Find("Wave"));
	}

	[Fact]
	public void WaveAndDragonSpendAChargeAndSweepOneAtATime() {
		Play.Game();
		Host.Run(2);
		// With no wave charge, q plays no wave sound.
		Assert.DoesNotContain("sound: wave", Play.Do("key q"));
		for (int i = 0; i < 31; i++) {
			// Calls the manager directly 31 times per colour, which fills both bars without
			// spawning points.
			M.OnSetItemPoint("blue");
			M.OnSetItemPoint("red");
		}
		GameObject bat = Play.Spawn(M.miniEnemy[1], -2, Play.Player.transform.position.y);
		Assert.Contains("sound: wave (Audio2)", Play.Do("key q") + Play.Wait(0.04f));
		Assert.Equal("0", Play.Text("WaveCount"));
		Assert.False(GameObject.Find("Wave"));
		GameObject wave = GameObject.Find("WaveSkill(Clone)");
		// While the wave is out, w does not spend the dragon charge: the count stays 1.
		Play.Do("key w");
		Assert.Equal("1", Play.Text("DragonCount"));
		Play.Wait(0.6f);
		Assert.False(bat);
		Assert.False(wave);
		Assert.Contains("sound: dragon (Audio2)", Play.Do("tap Dragon") + Play.Wait(0.04f));
		Assert.False(GameObject.Find("Dragon"));
		GameObject dragon = GameObject.Find("DragonSkill(Clone)");
		Play.Wait(1);
		// The dragon must pass x 5 within one second and be removed by 1.5 s.
		Assert.True(dragon.transform.position.x > 5);
		Play.Wait(0.5f);
		Assert.False(dragon);
	}

	[Fact]
	public void RotateItemHidesThePlayerWhileTheSkillSweepsThenReturnsIt() {
		Play.Game(99);
		Host.Run(2);
		GameObject player = Play.Player;
		// items[1] hides the player's graphic (alpha 0), moves it to z −3 and turns off gravity
		// while the rotate skill runs; Jump is ignored meanwhile.
		Play.OnPlayer(M.items[1]);
		Host.Run(2);
		Assert.Equal(0f, player.transform.Find("Graphic").GetComponent<Renderer>().material.color.a);
		Assert.Equal(-3f, player.transform.position.z);
		Assert.False(player.GetComponent<Rigidbody>().useGravity);
		Assert.DoesNotContain("jump", Play.Do("tap Jump"));
		GameObject skill = GameObject.Find("RotateSkill(Clone)");
		Play.Wait(3);
		Vector3 at = skill.transform.position;
		// Both a bat and a food item placed on the skill are taken by it within 0.1 s, each with
		// its own sound.
		GameObject bat = Play.Spawn(M.miniEnemy[1], at.x, at.y);
		Play.Spawn(M.items[0], at.x, at.y);
		string said = Play.Wait(0.1f);
		Assert.Contains("sound: creep die (Audio6)", said);
		Assert.Contains("sound: food (Audio9)", said);
		Play.Until(() => !skill, 10);
		Assert.False(skill);
		Host.Run(1);
		// Once the skill is gone, the player returns to z 0 and a dark shot appears. Jump stays
		// blocked for a while and works again one second later.
		Assert.Equal(0f, player.transform.position.z);
		Assert.True(GameObject.Find("DarkShot(Clone)"));
		Assert.DoesNotContain("jump", Play.Do("tap Jump"));
		Play.Wait(1);
		Assert.Contains("sound: jump (Audio1)", Play.Do("tap Jump"));
	}

	[Fact]
	public void FoodAddsHealthWithItsSound() {
		Play.Game();
		Host.Run(2);
		// Four hits at 50 each take 500 to 300; one food adds 150 to give 450, and a second food
		// is capped at 500.
		for (int i = 0; i < 4; i++) Play.Player.SendMessage("OnGetEnemy");
		Play.OnPlayer(M.items[0]);
		Assert.Contains("sound: food (Audio9)", Play.Wait(0.04f));
		Assert.Equal(450f, M.OnGetHP());
		Play.OnPlayer(M.items[0]);
		Play.Wait(0.04f);
		Assert.Equal(500f, M.OnGetHP());
	}

	[Fact]
	public void CloseHitsShowTheComboTierThatLapses() {
		Play.Game();
		GameObject combo = GameObject.Find("GameManagement").GetComponent<ControlAffactionOther>().comboEffect;
		AnimationCombo graphic = combo.GetComponent<ControlCombo>().graphicC.GetComponent<AnimationCombo>();
		// The first close hit shows no combo; the second shows it at column 0, and three more
		// (five in all) move it to column 1.
		Play.Do("key c");
		Host.Run(1);
		Assert.False(combo.activeSelf);
		Play.Do("key c");
		Host.Run(1);
		Assert.True(combo.activeSelf);
		Assert.Equal(0, graphic.colNumber);
		for (int i = 0; i < 3; i++) Play.Do("key c");
		Host.Run(1);
		Assert.Equal(1, graphic.colNumber);
		// With no further hits the combo hides within two seconds.
		Play.Wait(2);
		Assert.False(combo.activeSelf);
	}

	[Fact]
	public void ScoreCountsUpOnePerPass() {
		Play.Game();
		Host.Run(1);
		// The shown score climbs by one per step toward the added 10: 1 after one step, 5 after
		// five and 10 after fifteen, where it stops.
		GameObject.Find("GameManagement").SendMessage("OnAddScores", 10);
		Host.Run(1);
		Assert.Equal("1", Play.Text("Score"));
		Host.Run(4);
		Assert.Equal("5", Play.Text("Score"));
		Host.Run(10);
		Assert.Equal("10", Play.Text("Score"));
	}

	[Fact]
	public void HurtCostsHealthAndDeathBringsANewPlayer() {
		Play.Game(3);
		Host.Run(2);
		Play.OnPlayer(M.miniEnemy[1]);
		string said = Play.Wait(0.1f);
		Assert.Contains("sound: hurt (Audio3)", said);
		Assert.Contains("vibrate", said);
		// One enemy contact costs 50 of the 500 health, plays the hurt sound, vibrates and shows
		// the Hurt overlay.
		Assert.Equal(450f, M.OnGetHP());
		Assert.True(GameObject.Find("Hurt").GetComponent<GUITexture>().color.a > 0);
		// Nine more hits take the remaining 450, so the player dies and is replaced by a new clone
		// with 500 health and one life fewer.
		for (int i = 0; i < 9; i++) Play.Player.SendMessage("OnGetEnemy");
		Host.Run(2);
		Assert.Equal("mainPlayer(Clone)", Play.Player.name);
		Assert.Equal("2", Play.Text("Lives"));
		Assert.Equal(500f, M.OnGetHP());
		// Dropping the player to y −5 costs another life.
		Play.Player.transform.position = new Vector3(0, -5, 0);
		Host.Run(2);
		Assert.Equal("1", Play.Text("Lives"));
		// miniEnemy[2] takes the last life within two steps.
		Play.OnPlayer(M.miniEnemy[2]);
		Host.Run(2);
		Assert.Equal("0", Play.Text("Lives"));
	}

	[Fact]
	public void BossComesTakesHitsAndGivesALife() {
		Play.Game(99);
		string said = Play.Wait(25.5f);
		// By 25.5 s the boss arrives with the shake sound followed by vibration, and its health
		// bar is shown.
		Assert.Contains("sound: shake (Audio11)\nvibrate", said);
		GameObject boss = GameObject.Find("Boss(Clone)");
		Assert.True(GameObject.Find("BossBar"));
		Play.Wait(2);
		Assert.Equal(7f, boss.transform.position.x, 1);
		Play.Until(() => GameObject.Find("BossSkill(Clone)"), 30);
		Assert.True(GameObject.Find("BossSkill(Clone)"));
		boss.transform.position = new Vector3(-3.5f, -0.5f, 0);
		// With one shot given, the first attack is ranged and takes 5 (500 to 495). After the shot
		// is spent, the second is melee and takes 10 (to 485).
		M.OnGetRangerWeapon(1);
		Play.Do("tap Attack");
		Assert.EndsWith("boss=495", Program.Status());
		Play.Wait(0.5f);
		Play.Do("tap Attack");
		Assert.EndsWith("boss=485", Program.Status());
		// Sending 500 of damage kills the boss: its death sound plays and its bar is hidden.
		GameObject.Find("GameManagement").SendMessage("OnSetCurrentHPB", 500f);
		said = Play.Wait(0.1f);
		Assert.Contains("sound: boss dead (Audio6)", said);
		Assert.False(GameObject.Find("BossBar"));
		int lives;
		// lives is read before each wait, so after the loop it holds the count from before the
		// step that removed the boss.
		do {
			lives = M.lifePlayer;
			said = Play.Wait(0.02f);
		} while (boss);
		Assert.Equal(lives + 1, M.lifePlayer);
		Assert.True(GameObject.Find("LifeEffect(Clone)"));
		Assert.Contains("sound: life (Audio10)", Play.Wait(0.04f));
	}

	[Fact]
	public void GameOverSavesStopsSlidesInAndAsksForInTotal() {
		// With no lives left, OnDestroySelf ends the game: the distance is saved under "distance"
		// and the game over sound plays.
		Play.Game(0);
		Host.Run(2);
		GameObject food = Play.Spawn(M.items[0], 5, 3);
		Play.Player.SendMessage("OnDestroySelf");
		Assert.Contains("sound: game over (Audio14)", Play.Wait(0.1f));
		Assert.Equal(Play.Text("Distance"), PlayerPrefs.GetInt("distance").ToString());
		Transform road = GameObject.FindGameObjectWithTag("road").transform, panel = GameObject.Find("GameOver").transform;
		float x = road.position.x, bg = GameObject.Find("BG1").GetComponent<Renderer>().material.mainTextureOffset.x;
		Vector3 item = food.transform.position;
		Play.Wait(1);
		// After game over, road, items and background must not move. The GameOver panel slides in
		// from the left and is between −0.9 and 0 after one second.
		Assert.Equal(x, road.position.x);
		Assert.Equal(item, food.transform.position);
		Assert.Equal(bg, GameObject.Find("BG1").GetComponent<Renderer>().material.mainTextureOffset.x);
		Assert.True(panel.position.x > -0.9f && panel.position.x < 0);
		// The level stays InGame until about 5 s after the panel arrives and loads InTotal within
		// the next 0.2 s.
		Play.Until(() => panel.position.x >= 0, 4);
		Play.Wait(4.9f);
		Assert.Equal("InGame", Host.Level);
		Assert.Contains("level: InTotal", Play.Wait(0.2f));
		Play.Game(0);
		Play.Player.SendMessage("OnDestroySelf");
		Play.Wait(2);
		// In a second game over, a press at (100, 360) two seconds in loads InTotal before that
		// delay ends.
		Assert.Contains("level: InTotal", Play.Out(() => Host.MouseDown(new Vector3(100, 360, 0))));
	}

	[Fact]
	public void AudioPreferenceMutesMusicAndSounds() {
		Play.Game();
		// Set after the load but before the first step, where the preferences are read; this run
		// must mute the music and write no sound, even for a tap in the menu.
		PlayerPrefs.SetInt("audio", 0);
		string said = Play.Wait(0.1f) + Play.Do("tap Jump");
		Assert.True(GameObject.Find("Music").GetComponent<AudioSource>().mute);
		Assert.DoesNotContain("sound:", said);
		Host.Load("Menu");
		Assert.DoesNotContain("sound:", Play.Do("tap PlayClassic"));
		// Play.Game sets audio back to 1, so music and jump sounds return.
		Play.Game();
		said = Play.Wait(0.1f) + Play.Do("tap Jump");
		Assert.Contains("sound: music (Music)", said);
		Assert.Contains("sound: jump (Audio1)", said);
		Play.Game();
		// With vibrate set to 0, a hit writes no vibrate line.
		PlayerPrefs.SetInt("vibrate", 0);
		Play.Wait(0.1f);
		Play.Player.SendMessage("OnGetEnemy");
		Assert.DoesNotContain("vibrate", Play.Wait(0.1f));
	}

	[Fact]
	public void FlipFontSizeAndItemPulse() {
		Play.Game();
		Host.Run(2);
		Transform graphic = Play.Player.transform.Find("Graphic");
		Play.Do("key f");
		// f mirrors the graphic with an x scale of −1, and a second f restores it.
		Assert.Equal(-1f, graphic.localScale.x);
		Play.Do("key f");
		Assert.Equal(1f, graphic.localScale.x);
		// Integer division gives 1280 / 15 = 85, scaled from the stub screen width.
		Assert.Equal(1280 / 15, GameObject.Find("Score").GetComponent<GUIText>().fontSize);
		Material food = Play.Spawn(M.items[0], 5, 3).GetComponent<Renderer>().material;
		Host.Run(1);
		float first = food.color.a;
		Host.Run(8);
		float low = food.color.a;
		Host.Run(4);
		// The food's alpha pulses: lower after nine steps than after one, then higher again four
		// steps later.
		Assert.True(low < first && food.color.a > low);
	}

	[Fact]
	public void HandlersWithoutASenderWorkWhenSent() {
		Play.Game();
		Host.Run(1);
		GameObject food = Play.Spawn(M.items[0], 5, 3);
		// Handlers called only by SendMessage: OnSetPosInRoad sets z, and OnCallChangeIc turns the
		// bat so its x grows.
		food.SendMessage("OnSetPosInRoad", -1f);
		Assert.Equal(-1f, food.transform.position.z);
		GameObject bat = Play.Spawn(M.miniEnemy[1], 0, 3);
		Host.Run(1);
		float x = bat.transform.position.x;
		bat.SendMessage("OnCallChangeIc");
		Host.Run(5);
		Assert.True(bat.transform.position.x > x);
	}

	[Fact]
	public void AWholeGameFromTheMenuWritesNoError() {
		Scenes.Register();
		Host.Load("Menu");
		System.IO.StringWriter errors = new System.IO.StringWriter();
		System.IO.TextWriter was = System.Console.Error;
		// Standard error is captured and restored in finally, so a failing run cannot leave it
		// redirected for later tests.
		System.Console.SetError(errors);
		try {
			Play.Out(() => {
				Program.Do("tap PlayClassic");
				// Cycles six commands for at most 400 commands or until the level leaves InGame.
				// The game must reach InTotal and write nothing to standard error.
				for (int i = 0; i < 400 && Host.Level == "InGame"; i++) {
					Program.Do(new[] { "tap Jump", "tap Attack", "key q", "key w", "hold Attack 1", "wait 0.5" }[i % 6]);
				}
			});
		} finally {
			System.Console.SetError(was);
		}
		Assert.Equal("InTotal", Host.Level);
		Assert.Equal("", errors.ToString());
	}
}
