// Stand-in for the Unity engine: 2D colliders and bodies, without rotation or gravity.
using System;

namespace UnityEngine
{
	public class Collider2D : Component { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		float CentroX { get { return transform.position.x + offset.x; } }
		float CentroY { get { return transform.position.y + offset.y; } }

		public bool OverlapPoint(Vector2 point)
		{
			return Math.Abs(point.x - CentroX) <= size.x / 2 && Math.Abs(point.y - CentroY) <= size.y / 2;
		}

		internal bool Toca(BoxCollider2D otro)
		{
			return Math.Abs(CentroX - otro.CentroX) < (size.x + otro.size.x) / 2
				&& Math.Abs(CentroY - otro.CentroY) < (size.y + otro.size.y) / 2;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;

		/// <summary>Changes the velocity as one physics step of 0.02 s does.</summary>
		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x * Time.deltaTime / mass, velocity.y + force.y * Time.deltaTime / mass);
		}
	}
}
