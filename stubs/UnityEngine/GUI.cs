// Stand-in for the Unity engine: immediate-mode GUI that draws nothing. It keeps the groups and
// labels of the last OnGUI pass, in screen coordinates, so that the host can read what a bar shows.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle { }

	public class Texture2D : Object { }

	public static class GUI
	{
		public static readonly List<Rect> groups = new List<Rect>();
		public static readonly List<string> labels = new List<string>();
		static readonly Stack<Rect> abiertos = new Stack<Rect>();

		internal static void Limpiar()
		{
			groups.Clear();
			labels.Clear();
			abiertos.Clear();
		}

		public static void BeginGroup(Rect position)
		{
			if (abiertos.Count > 0)
			{
				position.x += abiertos.Peek().x;
				position.y += abiertos.Peek().y;
			}
			abiertos.Push(position);
			groups.Add(position);
		}

		public static void EndGroup() { abiertos.Pop(); }
		public static void Box(Rect position, Texture2D image, GUIStyle style) { }
		public static void Label(Rect position, string text) { labels.Add(text); }
	}
}
