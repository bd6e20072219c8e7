/*
 * Runs whole scenes through the example's Scene class and checks statics, component state and the
 * lines the scene prints. SceneTest's constructor deletes the prefs file and captures console
 * output before each test builds its scene. Health, pickups and the timer sit in static fields
 * that outlive a scene, so building a new Scene() after some steps shows whether a value was saved
 * and loaded back.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Health, pickups and the prefs file are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved progress and reads what the scene printed.
/// </summary>
public abstract class SceneTest
{
	/// <summary>
	/// Collects every line the scene prints; the tests search it for sound, move and destroy lines.
	/// </summary>
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		// File.Delete does not throw when the file is absent, and the relative name is the same
		// file the PlayerPrefs stub reads in the working folder.
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(output);
	}
}

public class HealthTests : SceneTest
{
	[Fact]
	public void EnemyHitsTakeHealthAndClampAtDeath()
	{
		Scene scene = new Scene();
		// With no prefs a fresh scene shows 40 health, so one hit leaves 16 (a loss of 24), and a
		// second hit, which would give -8, is held at 0.
		scene.Step("opendoortrigger RED");
		Assert.Equal(16, HealthEnemyJS.playerHealth);
		scene.Step("opendoortrigger RED");
		Assert.Equal(0, HealthEnemyJS.playerHealth);
		Assert.Contains("alertdeath moved to (0, 0, 0)", output.ToString());
	}

	[Fact]
	public void HealthTextShowsDeathAndScreamsOnce()
	{
		Scene scene = new Scene();
		Assert.Equal("HEALTH: 40", scene.health.GetComponent<Text>().text);
		HealthEnemyJS.playerHealth = 0;
		scene.Frame();
		scene.Frame();
		Assert.True(scene.health.GetComponent<PlayerHealthText>().deadmsg.activeSelf);
		// Health is set to 0 and two frames run; exactly one scream line shows the death sound
		// plays only on the first of them.
		Assert.Single(output.ToString().Split(Environment.NewLine), "sound deadscream at 1");
	}

	[Fact]
	public void ScoreTextAddsHealthPickupsAndTime()
	{
		Scene scene = new Scene();
		HealthEnemyJS.playerHealth = 76;
		// The expected 20 comes from how HorrorScore combines these three statics during the
		// frame.
		jemsPointLVL01.jemsCount = 2;
		timecounter.old_time_2 = 40;
		scene.Frame();
		Assert.Equal("SCORE: 20", scene.score.GetComponent<Text>().text);
	}
}

public class SaveLoadTests : SceneTest
{
	[Fact]
	public void SceneStartLoadsPickupsAndHelp()
	{
		// Lines use the stub's KEY=value form; Scene's constructor already runs Start, so the
		// loaded values are visible as soon as it returns.
		File.WriteAllText("PlayerPrefs.txt", "PICKUP=2\nUI=1\ntimer_old=16\n");
		HorroeSaveLoad menu = new Scene().menu.GetComponent<HorroeSaveLoad>();
		Assert.Equal(16, timecounter.old_time_2);
		Assert.False(menu.yellow1.activeSelf);
		Assert.False(menu.pink5.activeSelf);
		Assert.True(menu.blue1.activeSelf);
		Assert.Equal(new Vector3(-23.29f, 0.32f, 39.55f), menu.blue1.transform.position);
		Assert.Equal(0.5f, menu.shadowc.transform.position.y);
		Assert.True(menu.start.activeSelf);
		Assert.Contains("start moved to (0, 0, 0)", output.ToString());
		Assert.False(menu.UIhelp.activeSelf);
	}

	[Fact]
	public void SaveWritesProgressAndRewardHeals()
	{
		Scene scene = new Scene();
		scene.Step("save");
		string saved = File.ReadAllText("PlayerPrefs.txt");
		Assert.Contains("SCORE=", saved);
		Assert.Contains("PICKUP=0", saved);
		Assert.Contains("UI=0", saved);
		// Program maps reward to the claim_reward_chinese button; the new Scene() still seeing 100
		// shows the healed value was stored.
		scene.Step("reward");
		Assert.Equal(100, HealthEnemyJS.playerHealth);
		new Scene();
		Assert.Equal(100, HealthEnemyJS.playerHealth);
	}

	[Fact]
	public void SaveThenLoadKeepsHealth()
	{
		Scene scene = new Scene();
		scene.Step("load");
		Assert.Equal(40, HealthEnemyJS.playerHealth);
		scene.Step("opendoortrigger RED");
		scene.Step("save");
		scene.Step("load");
		Assert.Equal(16, HealthEnemyJS.playerHealth);
		Assert.False(scene.health.GetComponent<PlayerHealthText>().deadmsg.activeSelf);
		new Scene();
		Assert.Equal(16, HealthEnemyJS.playerHealth);
	}
}

public class GreenPhaseTests : SceneTest
{
	[Fact]
	public void StartingParksTheCthulhuZoneAndHidesTheSpawns()
	{
		GreenPhaseController green = new Scene().player.GetComponent<GreenPhaseController>();
		// Start parks the fifth zone 30 units below ground; entering water later lifts it to y
		// 0.32, as the next test checks.
		Assert.Equal(new Vector3(-32.06f, -30, 45.64f), green.Greencollider5.transform.position);
		Assert.False(green.vootspawn1.activeSelf);
		Assert.False(green.note.activeSelf);
		Assert.Contains("jumpscare shown", output.ToString());
	}

	[Fact]
	public void TheZonesInOrderRunTheScare()
	{
		Scene scene = new Scene();
		GreenPhaseController green = scene.player.GetComponent<GreenPhaseController>();
		// Each step enters the zone named by the string, through OnTriggerEnter with a new
		// collider of that name, and the later assertions depend on this order.
		scene.Step("greenvootspawn1begin");
		Assert.Equal("Green Phase", scene.player.GetComponent<Text>().text);
		Assert.Equal(Color.green, scene.player.GetComponent<Text>().color);
		Assert.True(green.note.activeSelf);
		scene.Step("greencolliderENVcgange");
		Assert.Equal(new Vector3(-31.89f, 0.32f, 37.05f), green.Greencollider2.transform.position);
		scene.Step("greencolliderblooddrip");
		Assert.False(green.vootspawn1.activeSelf);
		scene.Step("greencolliderbloovoot1");
		Assert.Contains("Environment2 destroyed", output.ToString());
		Assert.True(green.GreenPICKUP.activeSelf);
		scene.Step("greencolliderbath");
		Assert.True(green.watervoot.activeSelf);
		Assert.True(green.atoypsedooropen.activeSelf);
		scene.Step("water");
		Assert.Equal(new Vector3(-32.06f, 0.32f, 45.64f), green.Greencollider5.transform.position);
		Assert.True(green.vootspawn3.activeSelf);
		scene.Step("greencollideChuthulu");
		Assert.True(green.vootspawn4.activeSelf);
		Assert.Equal(new Vector3(-31.98f, 1.95f, 37.51f), green.vootspawn4.transform.position);
	}

	[Fact]
	public void LeavingAZoneSinksItsCollider()
	{
		Scene scene = new Scene();
		GreenPhaseController green = scene.player.GetComponent<GreenPhaseController>();
		scene.Step("exit:greencolliderENVcgange");
		Assert.Equal(new Vector3(-31.42f, -3, 31.74f), green.Greencollider1.transform.position);
		scene.Step("water");
		// Water had raised the fifth collider to y 0.32; leaving the Cthulhu zone drops it back to
		// -30.
		scene.Step("exit:greencollideChuthulu");
		Assert.Equal(-30, green.Greencollider5.transform.position.y);
	}
}
