// Unity の代わり (stand-in): Unity そのものではなく、このプロジェクトの呼び出し元から書いた簡単なもの。
// 画面と GUI: 描いたものは Player に残し、ホストが表示する
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);
		public static GUISkin skin = new GUISkin();

		//ホストが渡したクリックを含む最初のボタンで true
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Player.buttons.Add((text, position));
			// The style argument is ignored here, whereas in Unity it sets the button's look.
			if (Player.click is not { } c || c.x < position.x || c.y < position.y
				|| c.x >= position.x + position.width || c.y >= position.y + position.height) return false;
			Player.click = null;
			return true;
		}

		//テクスチャがないときは何も描かない
		public static void DrawTexture(Rect position, Texture2D image)
		{
			if (image != null) Player.textures.Add(color);
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class Texture2D : Object
	{
		public static Texture2D whiteTexture = new Texture2D();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These values are fixed here, whereas Unity returns the real window size.
		/// </summary>
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}
}
