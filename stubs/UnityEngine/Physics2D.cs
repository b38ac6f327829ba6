// Stand-in for the Unity engine's 2D physics, which is not rebuilt: bodies move by their velocity
// and fall under gravity, and every collider is a circle.
using System.Linq;

namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;
		public float mass = 1;
		public float gravityScale = 1;
		public bool isKinematic;

		public void AddForce (Vector2 force) {
			if (isKinematic) return;
			velocity.x += force.x / mass * Time.deltaTime;
			velocity.y += force.y / mass * Time.deltaTime;
		}

		internal void Move () {
			if (isKinematic) return;
			velocity.y -= 9.81f * gravityScale * Time.deltaTime;
			transform.position += new Vector3(velocity.x, velocity.y, 0) * Time.deltaTime;
		}
	}

	public class Collider2D : Component {
		public float radius = 0.5f;

		public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D>(); } }

		internal bool Overlaps (Vector2 point, float pointRadius) {
			float dx = transform.position.x - point.x, dy = transform.position.y - point.y;
			return dx * dx + dy * dy <= (radius + pointRadius) * (radius + pointRadius);
		}
	}

	public static class Physics2D {
		public static Collider2D OverlapPoint (Vector2 point) {
			return OverlapCircleAll(point, 0).FirstOrDefault();
		}

		public static Collider2D[] OverlapCircleAll (Vector2 point, float radius) {
			return Engine.Colliders().Where(c => c.Overlaps(point, radius)).ToArray();
		}
	}
}
