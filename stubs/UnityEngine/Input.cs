// Stand-in for the Unity engine: keys, typed text and clicks that the host feeds for the next frame,
// and the GUI calls that draw with them.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Return, Escape, Space, Delete, LeftArrow, RightArrow
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static string typed = string.Empty;
		internal static string clicked;

		// A pressed key goes down in the next frame and up after it, so it is held for that frame alone.
		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}

		/// <summary>The text goes into the GUI.TextField drawn in the next frame.</summary>
		public static void Type(string text)
		{
			typed += text;
		}

		/// <summary>Sends OnMouseDown to the named object, if it has a collider, in the next frame.</summary>
		public static void Click(string name)
		{
			clicked = name;
		}

		internal static void Clear()
		{
			keys.Clear();
			typed = string.Empty;
			clicked = null;
		}
	}

	public static class GUI
	{
		/// <summary>The labels and text fields (in brackets) drawn in the last frame.</summary>
		public static readonly List<string> drawn = new List<string>();

		public static string TextField(Rect position, string text, int maxLength)
		{
			text += Input.typed;
			Input.typed = string.Empty;
			if(text.Length > maxLength)
			{
				text = text.Substring(0, maxLength);
			}
			drawn.Add("[" + text + "]");
			return text;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add(text);
		}
	}

	public class GUIStyle
	{
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}
}
