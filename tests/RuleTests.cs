/*
 * Tests of single rules of the game's components. Most build a small level with Play.Start that
 * holds only the objects and fields a rule needs. The rest play the full InGame scene to check
 * contacts between prefabs. Each test drives steps or seconds through the host, then checks
 * activity, scale, position or captured output.
 */
using UnityEngine;
using Xunit;

public class RuleTests {
	[Fact]
	public void BloodEndsItsRowAndHidesItsParent() {
		GameObject blood = null;
		Play.Start(() => {
			blood = Play.Make("Blood");
			blood.AddComponent<ControlBloodBoss>();
			GameObject g = Play.Make("g", blood.transform);
			g.AddComponent<Renderer>();
			g.AddComponent<AnimationBlood>().hasAutoEnd = true;
		});
		Host.RunSeconds(0.3f);
		Assert.True(blood.activeSelf);
		Host.RunSeconds(0.06f);
		Assert.False(blood.activeSelf);
	}

	[Fact]
	public void ItemRowOneRemovesItsPointAfterThreeQuarters() {
		GameObject point = null, g = null;
		Play.Start(() => {
			point = Play.Make("point");
			point.AddComponent<ControllItemPoint>();
			g = Play.Make("Graphic", point.transform);
			g.AddComponent<Renderer>();
			g.AddComponent<AnimationItems>();
		});
		g.SendMessage("OnSetRowNumber", 1);
		Host.RunSeconds(0.7f);
		Assert.True(point);
		Host.RunSeconds(0.1f);
		Assert.False(point);
	}

	[Fact]
	public void ComboTiersPickTheColumn() {
		AnimationCombo anim = null;
		GameObject combo = null;
		Play.Start(() => {
			combo = Play.Make("Combo");
			GameObject g = Play.Make("g", combo.transform);
			anim = g.AddComponent<AnimationCombo>();
			combo.AddComponent<ControlCombo>().graphicC = g;
		});
		// Each pair is a combo count and the column it must show: 4 gives 0, 5 gives 1, 11 gives 2
		// and 12 gives 3. A later count of 1 still reads 3.
		foreach (int[] c in new[] { new[] { 4, 0 }, new[] { 5, 1 }, new[] { 11, 2 }, new[] { 12, 3 }, new[] { 1, 3 } }) {
			combo.SendMessage("OnGetCombo", c[0]);
			Assert.Equal(c[1], anim.colNumber);
		}
	}

	[Fact]
	public void AudioClipPickIsOneBased() {
		AudioClip a = new AudioClip { name = "a" }, b = new AudioClip { name = "b" };
		AudioInGame audio = null;
		Play.Start(() => {
			GameObject g = Play.Make("Audio");
			g.AddComponent<AudioSource>();
			audio = g.AddComponent<AudioInGame>();
			audio.clips = new[] { a, b };
		});
		Host.Run(1);
		audio.OnSetClip(2);
		Assert.Same(b, audio.OnGetClip());
		audio.OnSetClip(0);
		audio.OnSetClip(3);
		Assert.Same(b, audio.OnGetClip());
		audio.OnSetClip(1);
		Assert.Equal("sound: a (Audio)", Play.Out(() => { audio.OnSetHasPlay(); Host.Run(1); }).Trim());
	}

	[Fact]
	public void BossHealthClampsAndItsBarKeepsItsLeftEdge() {
		GameObject manager = null, bar = null, hp = null;
		Play.Start(() => {
			manager = Play.Make("GameManagement");
			ControlDistances d = manager.AddComponent<ControlDistances>();
			d.distanceText = Play.Make("Distance");
			d.distanceText.AddComponent<GUIText>();
			// One marker object serves as both distanceCurrent and spawnBoss; the boss object is
			// registered as a prefab so it can be cloned.
			d.distanceCurrent = d.spawnBoss = Play.Make("Marker");
			d.bossGame = Play.Make("Boss");
			Host.Prefab(d.bossGame);
			d.heathBarController = bar = Play.Make("BossBar");
			d.hpBoss = hp = Play.Make("BossHP", bar.transform);
			hp.AddComponent<GUITexture>();
		});
		Host.RunSeconds(25.5f);
		Assert.True(bar.activeSelf);
		manager.SendMessage("OnSetCurrentHPB", 250f);
		Host.Run(1);
		// With 250 of 500 left, the width is 0.165. That fits a full width of 0.33, and the left
		// edge, position minus half the width, stays at 0.335.
		Assert.Equal(0.165f, hp.transform.localScale.x, 4);
		Assert.Equal(0.335f, hp.transform.localPosition.x - hp.transform.localScale.x / 2, 4);
		// A further 300 of damage would take health below 0; the width clamps at 0 and the bar
		// hides.
		manager.SendMessage("OnSetCurrentHPB", 300f);
		Host.Run(1);
		Assert.Equal(0f, hp.transform.localScale.x);
		Assert.False(bar.activeSelf);
	}

	[Fact]
	public void FoodCapsHealthAt500() {
		GameObject bar = null;
		ManagerGameControll manager = null;
		Play.Start(() => {
			manager = Play.Make("GameManagement").AddComponent<ManagerGameControll>();
			manager.hpBar = bar = Play.Make("HPBar");
			bar.AddComponent<GUITexture>();
		});
		// 100 + 150 = 250 gives half of the 0.117 full width; 400 + 150 is capped at 500, which
		// gives the full width.
		manager.OnSetHP(100);
		manager.OnAddHeathFI(150);
		Assert.Equal(0.117f * 250 / 500, bar.transform.localScale.x, 4);
		manager.OnSetHP(400);
		manager.OnAddHeathFI(150);
		Assert.Equal(0.117f, bar.transform.localScale.x, 4);
	}

	[Fact]
	public void BossSkillHurtsEndsOnAHitAndRotateRemovesIt() {
		Play.Game();
		Host.Run(2);
		GameObject skillB = GameObject.Find("GameManagement").GetComponent<ControlDistances>().bossGame.GetComponent<ControllBoss>().skillB;
		// The boss skill on the player costs 50 health. A melee hit hides its Skill child, shows
		// End, then removes it and leaves an explosion.
		Play.OnPlayer(skillB);
		Play.Wait(0.04f);
		Assert.Equal(450f, Play.M.OnGetHP());
		GameObject skill = Play.Spawn(skillB, -3.5f, Play.Player.transform.position.y);
		Play.Do("tap Attack");
		Assert.False(skill.transform.Find("Skill").gameObject.activeSelf);
		Assert.True(skill.transform.Find("End").gameObject.activeSelf);
		Play.Until(() => !skill, 1);
		Assert.False(skill);
		Assert.True(GameObject.Find("Explosion(Clone)"));
		skill = Play.Spawn(skillB, 3, 3);
		// The rotate skill removes a boss skill placed at the same point within two steps.
		Play.Spawn(Play.M.rotateS, 3, 3);
		Host.Run(2);
		Assert.False(skill);
	}

	[Fact]
	public void CreepOnTheLandWithBothFeetStaysAndDarkShotsPassThrough() {
		Play.Game();
		// A creep at y −1.8 at x 0 stays, unlike one placed past the road's end. A dark shot kills
		// a bat and is still there afterwards.
		GameObject creep = Play.Spawn(Play.M.miniEnemy[0], 0, -1.8f);
		Host.Run(2);
		Assert.True(creep);
		GameObject bat = Play.Spawn(Play.M.miniEnemy[1], 2, 3);
		GameObject dark = Play.Spawn(Play.M.mainPlayer.GetComponent<ControlPlayer>().darkWeapon, 1, 3);
		Play.Wait(0.3f);
		Assert.False(bat);
		Assert.True(dark);
	}

	[Fact]
	public void NoJumpInTheAirAndNoCastOnAShortPress() {
		Play.Game();
		Host.Run(2);
		Play.Do("tap Jump");
		Play.Wait(0.2f);
		Assert.DoesNotContain("jump", Play.Do("tap Jump"));
		Play.Wait(1.5f);
		// A 0.5 s hold is shorter than the more than 0.7 s that a cast needs, so no cast sound
		// follows.
		Assert.DoesNotContain("cast", Play.Do("hold Attack 0.5") + Play.Wait(1));
	}

	[Fact]
	public void TypedSlipsPrintTheUsageAndTheStartGoesOn() {
		Scenes.Register();
		Host.Load("Menu");
		// A wait with no seconds, or a hold with a bad number, prints the usage and leaves the
		// Menu level loaded.
		Assert.StartsWith("commands:", Play.Do("wait"));
		Assert.StartsWith("commands:", Play.Do("hold PlayClassic x"));
		Assert.Equal("Menu", Host.Level);
	}
}

