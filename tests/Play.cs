using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes as the program does: level 0 first, then typed commands.</summary>
public static class Play
{
	public static void Boot(params string[] prefs)
	{
		EngineHost.Reset(null);
		Random.InitState(1);
		Scenes.Register();
		foreach (string pref in prefs)
		{
			string[] p = pref.Split('=');
			PlayerPrefs.SetInt(p[0], int.Parse(p[1]));
		}
		EngineHost.LoadLevel(0);
		EngineHost.Frame();
	}

	/// <summary>Boots, then loads the level and runs frames until its start-up animation is over.</summary>
	public static void Level(int level, params string[] prefs)
	{
		Boot(prefs);
		EngineHost.LoadLevel(level);
		Frames(level == 1 ? 100 : 400);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++) EngineHost.Frame();
	}

	public static string Do(string line)
	{
		StringWriter output = new StringWriter();
		Commands.Execute(line, output);
		return output.ToString().Trim();
	}

	public static T Find<T>() where T : Component
	{
		return EngineHost.Objects.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
	}
}
