// The start: the host's part. Loads Title, then reads one command a line from standard input
// (type TEXT, click NAME, press KEY, wait SECONDS), runs its frames and one more, and prints the screen.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.Begin("Title");
		Engine.Frame();
		Console.Write(Show());
		string line;
		while((line = Console.ReadLine()) != null)
		{
			Command(line);
			Console.Write(Show());
		}
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1] : string.Empty;
		int frames = 1;
		switch(words[0])
		{
			case "type": Input.Type(argument); break;
			case "click": Input.Click(argument); break;
			case "press": Input.Press(Enum.Parse<KeyCode>(argument)); break;
			case "wait": frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Time.deltaTime); break;
			default: Console.WriteLine("commands: type TEXT, click NAME, press KEY, wait SECONDS"); return;
		}
		Engine.Frames(frames + 1);
	}

	/// <summary>The screen as text: the scene, each TextMesh, each sprite with its place, the GUI drawn.</summary>
	public static string Show()
	{
		StringBuilder screen = new StringBuilder("== " + Application.loadedLevelName + "\n");
		foreach(GameObject gameObject in Engine.objects)
		{
			TextMesh text = gameObject.GetComponent<TextMesh>();
			SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
			Vector3 place = gameObject.transform.position;
			if(text != null)
			{
				screen.Append(gameObject.name + ": " + text.text?.Replace("\n", "\n  ") + "\n");
			}
			if(sprite != null && sprite.sprite != null)
			{
				screen.AppendFormat(CultureInfo.InvariantCulture, "{0}: {1} at ({2:0.##}, {3:0.##})\n", gameObject.name, sprite.sprite.name, place.x, place.y);
			}
		}
		foreach(string drawn in GUI.drawn)
		{
			screen.Append("gui: " + drawn + "\n");
		}
		return screen.ToString();
	}
}
