// A stand-in for the Unity engine: the immediate GUI, which records each element that it draws as a line of text.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>The lines of what OnGUI drew in the current frame.</summary>
		public static List<string> drawn = new List<string>();
		internal static GUISkin standard = new GUISkin();
		public static GUISkin skin = standard;
		/// <summary>A release is taken by the first control that it falls in.</summary>
		internal static bool used;

		internal static void draw(string what, Rect place)
		{
			drawn.Add(what + " " + place);
		}

		internal static bool clicked(Rect place)
		{
			if(used || !Input.GetMouseButtonUp(0) || !place.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))) return false;
			used = true;
			return true;
		}

		public static void Label(Rect place, string text) { draw("label \"" + text + "\"", place); }
		public static void DrawTexture(Rect place, Texture image) { draw("texture " + image.name, place); }
		public static void Box(Rect place, GUIContent content) { draw("box " + skin.box.normal.background.GetPixel(0, 0), place); }

		public static bool Button(Rect place, string text)
		{
			draw("button \"" + text + "\"", place);
			return clicked(place);
		}
	}

	public static class GUILayout
	{
		const float row = 50;
		static Rect area = new Rect(0, 0, Screen.width, Screen.height);

		public static void BeginArea(Rect place) { area = place; }
		public static void EndArea() { area = new Rect(0, 0, Screen.width, Screen.height); }

		/// <summary>One item a row of fixed height from the top of the area; a release inside a row selects it.</summary>
		public static int SelectionGrid(int selected, string[] texts, int xCount, string style)
		{
			for(int i = 0; i < texts.Length; i++)
			{
				Rect place = new Rect(area.x, area.y + i * row, area.width, row);
				GUI.draw(style + " \"" + texts[i] + "\"" + (i == selected ? " on" : ""), place);
				if(GUI.clicked(place)) selected = i;
			}
			return selected;
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle(), box = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIContent
	{
		public static GUIContent none = new GUIContent();
	}

	/// <summary>Art is a blank placeholder with a name.</summary>
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		int width;
		Color[] pixels, applied;

		public Texture2D(int width, int height)
		{
			this.width = width;
			pixels = new Color[width * height];
			applied = new Color[width * height];
		}

		/// <summary>Each channel is clamped to 0..1, as a texture stores it.</summary>
		public void SetPixel(int x, int y, Color c)
		{
			pixels[y * width + x] = new Color(Math.Clamp(c.r, 0, 1), Math.Clamp(c.g, 0, 1), Math.Clamp(c.b, 0, 1));
		}

		public void Apply() { pixels.CopyTo(applied, 0); }
		public Color GetPixel(int x, int y) { return applied[y * width + x]; }
	}
}
