// The start: plays the host's part. Loads the title scene, then reads one command a line from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Engine.LogExceptions = true;
		Player.Start(args.Length > 0 ? args[0] : "saves");
		Console.WriteLine(Player.Show(null));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line);
			Console.WriteLine(Player.Run(line));
		}
	}
}
