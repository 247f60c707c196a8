// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle): it draws into the player's frame and
// answers the click of the frame before; a group offsets and clips what is drawn inside it.
using System.Collections.Generic;
using System.Drawing;

namespace UnityEngine
{
	public struct GUIStyleState
	{
		public Color textColor;
	}

	/// <summary>
	/// Unity's RectOffset is a class that also has top and bottom; this one is a struct, so copying
	/// a style copies it.
	/// </summary>
	public struct RectOffset
	{
		public int left, right;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal;
		public RectOffset border;
		internal bool button;

		public GUIStyle() {}

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			alignment = other.alignment;
			normal = other.normal;
			border = other.border;
			button = other.button;
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle { button = true, alignment = TextAnchor.MiddleCenter, normal = { textColor = new Color(0.9f, 0.9f, 0.9f) } };
		public GUIStyle label = new GUIStyle { normal = { textColor = new Color(0.9f, 0.9f, 0.9f) } };
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		// Each open group: where its origin lies on the screen, and what of it can be seen.
		static readonly Stack<(PointF origin, RectangleF clip)> groups = new Stack<(PointF, RectangleF)>();

		internal static void Reset()
		{
			groups.Clear();
			groups.Push((PointF.Empty, new RectangleF(0, 0, Screen.width, Screen.height)));
		}

		public static void BeginGroup(Rect position)
		{
			RectangleF area = OnScreen(position);
			groups.Push((area.Location, RectangleF.Intersect(area, groups.Peek().clip)));
		}

		public static void EndGroup()
		{
			groups.Pop();
		}

		public static void Label(Rect position, Texture image, GUIStyle style)
		{
			Draw(position, image, null, style);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw(position, null, text, style);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			RectangleF seen = Draw(position, null, text, style);
			return Player.click.HasValue && seen.Contains(Player.click.Value);
		}

		static RectangleF OnScreen(Rect position)
		{
			PointF origin = groups.Peek().origin;
			return new RectangleF(origin.X + position.x, origin.Y + position.y, position.width, position.height);
		}

		// Draws what can be seen of it and returns that part of the screen.
		static RectangleF Draw(Rect position, Texture image, string text, GUIStyle style)
		{
			RectangleF area = OnScreen(position);
			RectangleF seen = RectangleF.Intersect(area, groups.Peek().clip);
			if (seen.Width <= 0 || seen.Height <= 0)
				return RectangleF.Empty;
			Graphics graphics = Player.graphics;
			graphics.SetClip(seen);
			// Unity draws a button's style background and an image's pixels; this stub fills a
			// button with flat grey and only outlines an image's area.
			if (style.button)
				graphics.FillRectangle(Brushes.DimGray, area);
			if (image != null)
			{
				graphics.DrawRectangle(Pens.Silver, area.X, area.Y, area.Width - 1, area.Height - 1);
				Player.Shown.Add(image);
			}
			if (text != null)
			{
				Color c = style.normal.textColor;
				StringFormat format = new StringFormat { Alignment = (StringAlignment)((int)style.alignment % 3), LineAlignment = (StringAlignment)((int)style.alignment / 3) };
				using (Font font = new Font(FontFamily.GenericSansSerif, style.fontSize > 0 ? style.fontSize : 13, GraphicsUnit.Pixel))
				using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb((int)(c.a * 255), (int)(c.r * 255), (int)(c.g * 255), (int)(c.b * 255))))
					graphics.DrawString(text, font, brush, area, format);
				Player.Shown.Add(text);
			}
			return seen;
		}
	}
}
