// Plays the game from standard input: `dotnet run --project example -- [scene]`, then one command a line.
using System;
using System.Collections.Generic;

static class Program
{
	static int Main(string[] args)
	{
		string scene = args.Length > 0 ? string.Join(" ", args) : "startscreen";
		try
		{
			Player.Start(scene);
		}
		catch (KeyNotFoundException)
		{
			Console.Error.WriteLine("There is no scene named " + scene);
			return 2;
		}
		Console.Write(Player.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
			if (line.Trim() != "")
				Console.Write(Player.Run(line));
		return 0;
	}
}
