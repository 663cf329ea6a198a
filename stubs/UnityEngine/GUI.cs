// A stand-in for the Unity engine (UnityEngine.dll), which these machines lack: the immediate-mode GUI.
// It renders nothing: it records each draw of the current frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft,
		MiddleCenter
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		// One draw: a label has text, a texture its name.
		public record Draw(Rect rect, Color color, string text, string texture);

		// This frame's draws, cleared by the host before each frame.
		public static readonly List<Draw> drawn = new List<Draw>();

		public static Color color = Color.white;

		public static GUISkin skin { get; } = new GUISkin();

		public static void Label(Rect position, string text)
		{
			drawn.Add(new Draw(position, color, text, null));
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			drawn.Add(new Draw(position, color, null, image?.name));
		}
	}
}
