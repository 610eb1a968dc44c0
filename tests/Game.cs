using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's game anew, with PlayerPrefs in a file of the tests' own.</summary>
static class Game
{
	static Game()
	{
		Scenes.Register();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-PlayerPrefs.txt");
	}

	public static void Title()
	{
		PlayerPrefs.DeleteAll();
		Engine.Begin("Title");
		Engine.Frame();
	}

	/// <summary>From Title into the battle, past the delay of the knight's arrival at the start.</summary>
	public static void Battle(string name = "abc")
	{
		Title();
		Play("type " + name, "click Title", "wait 0.2");
	}

	public static void Play(params string[] commands)
	{
		foreach(string command in commands)
		{
			Program.Command(command);
		}
	}

	public static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
