using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, as the engine's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts its scene afresh on the player and plays it with the player's commands.
public abstract class Play
{
	protected readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Console.SetError(log);
	}

	protected static string Run(string scene, params string[] commands)
	{
		Player.Start(scene);
		string screen = Player.Screen();
		foreach (string command in commands)
			screen = Player.Run(command);
		return screen;
	}

	// A click on inventory slot i.
	protected static string Slot(int i)
	{
		return "click " + (50 + 100 * i) + " 790";
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
