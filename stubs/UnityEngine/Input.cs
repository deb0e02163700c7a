// Stand-in for the Unity engine: touches, mouse, screen and camera, set by the host each frame.
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static Vector3 mousePosition { get; internal set; }
		internal static bool botonBajado;
		public static bool GetMouseButtonDown(int button) { return button == 0 && botonBajado; }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public class Camera : Component
	{
		public static Camera main { get { return Engine.escena.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
		/// <summary>Screen points map 1:1 to world points.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}
}
