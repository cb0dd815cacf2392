// Each test plays from a fresh save folder through the host, as examples/Play does.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static string Fresh()
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-tests", System.Guid.NewGuid().ToString("N"));
		Player.Start(folder);
		return folder;
	}

	public static string Run(params string[] commands)
	{
		string output = "";
		foreach (string c in commands) output += Player.Run(c) + "\n";
		return output;
	}

	public static T Find<T>(string name) where T : Component
	{
		GameObject g = GameObject.Find(name);
		return g == null ? null : g.GetComponent<T>();
	}
}
