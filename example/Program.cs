// Does the engine's part for one scene: builds it, sends its messages and takes the player's steps
// from the command line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Scene scene = new Scene();
foreach (string step in args)
	scene.Step(step);

public class Scene
{
	private static readonly Dictionary<string, string> buttons = new Dictionary<string, string>
	{
		["save"] = "Save",
		["load"] = "Load",
		["reward"] = "claim_reward_chinese",
	};

	public readonly GameObject player = new GameObject("player");
	public readonly GameObject score = new GameObject("score");
	public readonly GameObject health = new GameObject("health");
	public readonly GameObject menu = new GameObject("menu");
	private readonly GameObject[] objects;

	/// <summary>
	/// Builds the scene, wires every empty public field as the scene file would, and loads it: Start
	/// to every script, then one frame.
	/// </summary>
	public Scene()
	{
		player.AddComponent<AudioSource>();
		player.AddComponent<Text>();
		player.AddComponent<Animator>();
		player.AddComponent<GreenPhaseController>();
		player.AddComponent<HealthEnemyJS>();
		score.AddComponent<Text>();
		score.AddComponent<HorrorScore>();
		health.AddComponent<AudioSource>();
		health.AddComponent<Text>();
		health.AddComponent<PlayerHealthText>();
		menu.AddComponent<HorroeSaveLoad>();
		objects = new[] { player, score, health, menu };
		foreach (GameObject gameObject in objects)
			foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (field.GetValue(script) != null)
						continue;
					if (field.FieldType == typeof(GameObject))
						field.SetValue(script, new GameObject(field.Name));
					else if (field.FieldType == typeof(AudioClip))
						field.SetValue(script, new AudioClip { name = field.Name });
					else if (field.FieldType == typeof(Animator))
						field.SetValue(script, new GameObject(field.Name).AddComponent<Animator>());
				}
		foreach (GameObject gameObject in objects)
			Send(gameObject, "Start");
		Frame();
	}

	/// <summary>
	/// Sends Update to every script, then prints the player's, health and score texts.
	/// </summary>
	public void Frame()
	{
		foreach (GameObject gameObject in objects)
			Send(gameObject, "Update");
		Console.WriteLine("[" + player.GetComponent<Text>().text + "] " + health.GetComponent<Text>().text + " " + score.GetComponent<Text>().text);
	}

	/// <summary>
	/// One step of the player: a menu button, leaving a zone (exit:zone) or walking into one.
	/// </summary>
	public void Step(string step)
	{
		Console.WriteLine("> " + step);
		if (buttons.TryGetValue(step, out string button))
			Send(menu, button);
		else if (step.StartsWith("exit:"))
			Send(player, "OnTriggerExit", new GameObject(step.Substring("exit:".Length)).AddComponent<Collider>());
		else
			Send(player, "OnTriggerEnter", new GameObject(step).AddComponent<Collider>());
		Frame();
	}

	/// <summary>
	/// Invokes the message on each script of the object that has a public method of that name, and
	/// steps one that returns an IEnumerator to its end as a coroutine.
	/// </summary>
	private static void Send(GameObject gameObject, string message, params object[] args)
	{
		foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
		{
			MethodInfo method = script.GetType().GetMethod(message);
			if (method == null)
				continue;
			if (method.Invoke(script, args) is IEnumerator coroutine)
				while (coroutine.MoveNext())
					if (coroutine.Current is WaitForSeconds wait)
						Console.WriteLine("wait " + wait.seconds.ToString(CultureInfo.InvariantCulture) + " s");
		}
	}
}
