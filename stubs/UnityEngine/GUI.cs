// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUIStyle, Texture, Texture2D, GUITexture, GUIText): it records what is drawn, for the host to print, and renders nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";

		// Unity takes a string where a style goes and looks the style up by that name.
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUITexture : Behaviour { }

	public class GUIText : Behaviour
	{
		public Color color;
	}

	public static class GUI
	{
		// What this frame drew: label or button, its text (else its texture's or style's name) and its rect.
		public static readonly List<(string control, string text, Rect rect)> drawn = new List<(string, string, Rect)>();
		static float clickX, clickY;
		static bool clickTaken;

		internal static void Begin(float x, float y)
		{
			drawn.Clear();
			clickX = x;
			clickY = y;
			clickTaken = false;
		}

		public static void Label(Rect position, string text) { Label(position, text, ""); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("label", position, text, style.name); }

		public static bool Button(Rect position, string text, GUIStyle style) { return Draw("button", position, text, style.name); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Draw("button", position, "", image ? image.name : style.name); }

		// Only the first button drawn where the click fell takes it.
		static bool Draw(string control, Rect position, string text, string name)
		{
			drawn.Add((control, text != "" ? text : name, position));
			if (control != "button" || clickTaken || !position.Contains(clickX, clickY)) return false;
			return clickTaken = true;
		}
	}
}
