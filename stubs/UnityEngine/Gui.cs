/*
 * Stand-in for the Unity engine's GUI (namespace UnityEngine), not the engine itself: GUIElement,
 * GUITexture and GUIText placed on the screen by their transform, and the immediate-mode GUI
 * (GUI, GUIUtility, GUIStyle). Nothing is drawn: GUI keeps what the scripts drew this frame.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		/// <summary>Position x, y are fractions of the screen plus pixelInset; scale x, y add that fraction of the screen, centred on the position.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			Rect inset = this is GUITexture t ? t.pixelInset : new Rect();
			return new Rect((p.x - s.x / 2) * Screen.width + inset.x, (p.y - s.y / 2) * Screen.height + inset.y,
				s.x * Screen.width + inset.width, s.y * Screen.height + inset.height);
		}
	}

	public sealed class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}

	public sealed class GUIText : GUIElement
	{
		public string text = "";
	}

	public sealed class Font : Object { }

	[Serializable]
	public sealed class GUIStyleState { public Color textColor; }

	[Serializable]
	public sealed class GUIStyle
	{
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public static class GUI
	{
		/// <summary>The labels and textures drawn this frame, for whoever plays the engine to read.</summary>
		public static readonly List<(Rect rect, string text)> Labels = new List<(Rect, string)>();
		public static readonly List<(Rect rect, Texture texture, Matrix4x4 matrix)> Textures = new List<(Rect, Texture, Matrix4x4)>();
		public static Matrix4x4 matrix = Matrix4x4.identity;

		internal static void BeginFrame() { Labels.Clear(); Textures.Clear(); matrix = Matrix4x4.identity; }

		public static void Label(Rect position, string text) { Labels.Add((position, text)); }
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }
		public static void DrawTexture(Rect position, Texture image) { Textures.Add((position, image, matrix)); }

		/// <summary>True when a click lands in the rect this frame, in GUI coordinates from the top left.</summary>
		public static bool Button(Rect position, string text) { return Clicked(position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(position); }

		static bool Clicked(Rect position)
		{
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class GUIUtility
	{
		/// <summary>Turns GUI.matrix by angle degrees about the pivot.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			float c = Mathf.Cos(angle * Mathf.Deg2Rad), s = Mathf.Sin(angle * Mathf.Deg2Rad);
			Matrix4x4 turn = Matrix4x4.From(new[] { c, -s, 0, pivot.x - c * pivot.x + s * pivot.y, s, c, 0, pivot.y - s * pivot.x - c * pivot.y, 0, 0, 1, 0, 0, 0, 0, 1 });
			GUI.matrix = turn * GUI.matrix;
		}
	}
}
