using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, as the engine's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts its scene afresh on the player and plays it with the player's commands.
public abstract class Play : IDisposable
{
	protected readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Console.SetError(log);
	}

	// An exception in any script's callback fails the test that played it.
	public void Dispose()
	{
		Assert.DoesNotContain("Exception", log.ToString());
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

	// After a door's click: the clock has stopped at these points, and three seconds later the next scene is loaded.
	protected static void DoorOpens(clockScript clock, int points, string next)
	{
		string score = "text clock: Your Score: " + (points - clock.counter * 16f) + "\n";
		Assert.Contains(score, Player.Run("wait 1"));
		Assert.Contains(score, Player.Run("wait 1"));
		Assert.StartsWith(next + " ", Player.Run("wait 1.1"));
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
