// Stand-in for the Unity engine: immediate-mode GUI, recorded as lines for the player to print.
using System;
using System.IO;

namespace UnityEngine
{
	public class GUISkin
	{
	}

	public class GUIStyle
	{
	}

	public class Texture : Object
	{
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class GUILayoutOption
	{
		public float width;
	}

	public static class GUI
	{
		public static bool enabled = true;
		public static GUISkin skin;

		public static bool Button(Rect position, string text)
		{
			// GUI rects count y down from the top of the screen; the mouse counts it up from the bottom.
			Engine.screen.Add(string.Format("button x {0}-{1} y {2}-{3}: \"{4}\"{5}", position.x, position.x + position.width,
				Screen.height - position.y - position.height, Screen.height - position.y, text, enabled ? "" : " (off)"));
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return enabled && Input.GetMouseButtonDown(0)
				&& x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}

		public static void Label(Rect position, string text)
		{
			Engine.screen.Add("label: " + text);
		}
	}

	public static class GUILayout
	{
		static Rect next;

		public static void BeginArea(Rect screenRect)
		{
			next = new Rect(screenRect.x, screenRect.y, 0, 100);
		}

		public static void EndArea() { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static void FlexibleSpace() { }

		public static GUILayoutOption Width(float width)
		{
			return new GUILayoutOption { width = width };
		}

		public static bool Button(Texture image, params GUILayoutOption[] options)
		{
			foreach (GUILayoutOption option in options)
				next.width = option.width;
			Rect position = next;
			next.x += next.width;
			return GUI.Button(position, image == null ? "(no image)" : image.name);
		}
	}

	public static class Resources
	{
		// The placeholders lie in the Resources folder beside the game's assembly; it is read once.
		static readonly string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"));

		public static Object Load(string path)
		{
			foreach (string file in files)
				if (string.Equals(Path.GetFileNameWithoutExtension(file), path, StringComparison.OrdinalIgnoreCase))
					return new Texture { name = Path.GetFileNameWithoutExtension(file) };
			return null;
		}
	}
}
