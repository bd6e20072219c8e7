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
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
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
		Assert.Single(output.ToString().Split(Environment.NewLine), "sound deadscream at 1");
	}

	[Fact]
	public void ScoreTextAddsHealthPickupsAndTime()
	{
		Scene scene = new Scene();
		HealthEnemyJS.playerHealth = 76;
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
		File.WriteAllText("PlayerPrefs.txt", "PICKUP=2\nUI=1\n");
		HorroeSaveLoad menu = new Scene().menu.GetComponent<HorroeSaveLoad>();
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
		scene.Step("reward");
		Assert.Equal(100, HealthEnemyJS.playerHealth);
	}
}
