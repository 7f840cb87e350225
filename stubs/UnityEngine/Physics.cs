// Stand-in for Unity's 3D and 2D physics: colliders are axis-aligned boxes around their objects,
// raycasts test those boxes, bodies fall and move, and overlaps send trigger and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		static readonly List<Collider> colliders = new List<Collider>();

		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		public Collider()
		{
			colliders.Add(this);
		}

		// A copy made by Instantiate is registered too.
		internal override void ResetState()
		{
			base.ResetState();
			colliders.Add(this);
		}

		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalSize { get { return Vector3.one; } }

		internal static List<Collider> All()
		{
			colliders.RemoveAll(c => c == null);
			return new List<Collider>(colliders);
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		public Vector3 center { get; set; }

		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return size; } }
	}

	// A box of size 1 around its object, like every collider here.
	public class CapsuleCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
		static readonly List<Collider2D> colliders = new List<Collider2D>();

		public bool isTrigger { get; set; }

		public Collider2D()
		{
			colliders.Add(this);
		}

		// A copy made by Instantiate is registered too.
		internal override void ResetState()
		{
			base.ResetState();
			colliders.Add(this);
		}

		internal virtual Vector2 LocalOffset { get { return Vector2.zero; } }
		internal virtual Vector2 LocalSize { get { return new Vector2(1f, 1f); } }

		internal static List<Collider2D> All()
		{
			colliders.RemoveAll(c => c == null);
			return new List<Collider2D>(colliders);
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);
		public Vector2 offset { get; set; }

		internal override Vector2 LocalOffset { get { return offset; } }
		internal override Vector2 LocalSize { get { return size; } }
	}

	public class Rigidbody : Component
	{
		static readonly List<Rigidbody> bodies = new List<Rigidbody>();

		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public float mass { get; set; } = 1f;

		public Rigidbody()
		{
			bodies.Add(this);
		}

		// A copy made by Instantiate is registered too.
		internal override void ResetState()
		{
			base.ResetState();
			bodies.Add(this);
		}

		public void AddForce(Vector3 force)
		{
			// The velocity changes at once, scaled by Time.fixedDeltaTime. Unity instead
			// accumulates the force and applies it at the next physics step, so velocity read
			// right after the call still differs there.
			velocity += force * (Time.fixedDeltaTime / mass);
		}

		public void AddForce(Vector3 force, ForceMode mode)
		{
			// Only Impulse is handled on its own. Acceleration and VelocityChange fall through to
			// the Force case, so they are divided by mass and scaled by the fixed step. Unity
			// ignores mass for both modes, and also ignores the step for VelocityChange.
			if (mode == ForceMode.Impulse) velocity += force / mass;
			else AddForce(force);
		}

		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			AddForce(new Vector3(x, y, z), mode);
		}

		internal static List<Rigidbody> All()
		{
			bodies.RemoveAll(b => b == null);
			return new List<Rigidbody>(bodies);
		}
	}

	public class Rigidbody2D : Component
	{
		static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();

		public Vector2 velocity { get; set; }
		public float gravityScale { get; set; } = 1f;
		public bool isKinematic { get; set; }

		public Rigidbody2D()
		{
			bodies.Add(this);
		}

		// A copy made by Instantiate is registered too.
		internal override void ResetState()
		{
			base.ResetState();
			bodies.Add(this);
		}

		internal static List<Rigidbody2D> All()
		{
			bodies.RemoveAll(b => b == null);
			return new List<Rigidbody2D>(bodies);
		}
	}

	// What OnCollisionEnter/Exit receive: the other collider's object.
	public class Collision
	{
		readonly Collider other;

		internal Collision(Collider other)
		{
			this.other = other;
		}

		public GameObject gameObject { get { return other.gameObject; } }
		public Transform transform { get { return other.transform; } }
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;

		public Transform transform { get { return hitCollider != null ? hitCollider.transform : null; } }
	}

	public struct RaycastHit2D
	{
		internal Collider2D hitCollider;

		public Transform transform { get { return hitCollider != null ? hitCollider.transform : null; } }
	}

	public static class Physics
	{
		static bool installed;
		static readonly Contacts contacts3D = new Contacts(false);
		static readonly Contacts contacts2D = new Contacts(true);

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		// The object under the typed command's finger comes first; else the nearest box along the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Collider pressed = PressedCollider();
			if (pressed != null)
			{
				hitInfo.hitCollider = pressed;
				return true;
			}
			float best = float.PositiveInfinity;
			foreach (Collider c in Collider.All())
			{
				if (!Live(c)) continue;
				Vector3 min, max;
				Box(c.transform, c.LocalCenter, c.LocalSize, out min, out max);
				float d;
				// Because tmin starts at 0, a ray whose origin lies inside a box hits it at
				// distance 0. Unity's Physics.Raycast does not detect a collider that contains the
				// ray's origin.
				if (RayBox(ray.origin, ray.direction, min, max, maxDistance, 3, out d) && d < best)
				{
					best = d;
					hitInfo.hitCollider = c;
				}
			}
			return hitInfo.hitCollider != null;
		}

		// Called once at start-up: moves bodies and sends overlap messages at each fixed step.
		public static void Install()
		{
			if (installed) return;
			installed = true;
			Engine.FixedStep += Step;
		}

		internal static bool Live(Collider c)
		{
			return c != null && c.enabled && c.gameObject.activeInHierarchy;
		}

		internal static bool Live(Collider2D c)
		{
			return c != null && c.enabled && c.gameObject.activeInHierarchy;
		}

		static Collider PressedCollider()
		{
			GameObject go = Input.PressedObject;
			if (go == null || !go.activeInHierarchy) return null;
			foreach (Collider c in go.GetComponents<Collider>())
				if (c.enabled) return c;
			return null;
		}

		internal static Collider2D PressedCollider2D()
		{
			GameObject go = Input.PressedObject;
			if (go == null || !go.activeInHierarchy) return null;
			foreach (Collider2D c in go.GetComponents<Collider2D>())
				if (c.enabled) return c;
			return null;
		}

		// The world box of a collider: centred on the object's position plus its centre, scaled by lossyScale.
		internal static void Box(Transform t, Vector3 center, Vector3 size, out Vector3 min, out Vector3 max)
		{
			Vector3 p = t.position;
			Vector3 s = t.lossyScale;
			Vector3 c = new Vector3(p.x + center.x * s.x, p.y + center.y * s.y, p.z + center.z * s.z);
			Vector3 h = new Vector3(Math.Abs(size.x * s.x) / 2f, Math.Abs(size.y * s.y) / 2f, Math.Abs(size.z * s.z) / 2f);
			min = c - h;
			max = c + h;
		}

		static float Axis(Vector3 v, int i)
		{
			return i == 0 ? v.x : i == 1 ? v.y : v.z;
		}

		// Slab test on the first `axes` axes; a zero direction tests whether the origin is inside.
		internal static bool RayBox(Vector3 o, Vector3 d, Vector3 min, Vector3 max, float maxDistance, int axes, out float distance)
		{
			float tmin = 0f, tmax = maxDistance;
			distance = 0f;
			for (int i = 0; i < axes; i++)
			{
				float oi = Axis(o, i), di = Axis(d, i), lo = Axis(min, i), hi = Axis(max, i);
				if (Math.Abs(di) < 1e-9f)
				{
					if (oi < lo || oi > hi) return false;
					continue;
				}
				float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
				if (t1 > tmin) tmin = t1;
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) return false;
			}
			distance = tmin;
			return true;
		}

		static Component BodyOf(Component c, bool flat)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
			{
				Component b = flat ? (Component)t.GetComponent<Rigidbody2D>() : t.GetComponent<Rigidbody>();
				if (b != null) return b;
			}
			return null;
		}

		static void Step()
		{
			float dt = Time.deltaTime;
			foreach (Rigidbody rb in Rigidbody.All())
			{
				if (rb.isKinematic || !rb.gameObject.activeInHierarchy) continue;
				if (rb.useGravity) rb.velocity += gravity * dt;
				// Bodies only fall and move by their velocity. Overlapping colliders never push
				// each other apart or stop a body as Unity's solver would; the overlap only
				// produces the messages sent below.
				rb.transform.position += rb.velocity * dt;
			}
			foreach (Rigidbody2D rb in Rigidbody2D.All())
			{
				if (rb.isKinematic || !rb.gameObject.activeInHierarchy) continue;
				rb.velocity += Physics2D.gravity * (rb.gravityScale * dt);
				Vector2 v = rb.velocity;
				rb.transform.position += new Vector3(v.x * dt, v.y * dt, 0f);
			}

			List<Shape> shapes = new List<Shape>();
			foreach (Collider c in Collider.All())
			{
				if (!Live(c)) continue;
				Shape s = new Shape { col = c, body = BodyOf(c, false), trigger = c.isTrigger };
				Box(c.transform, c.LocalCenter, c.LocalSize, out s.min, out s.max);
				shapes.Add(s);
			}
			contacts3D.Update(shapes);

			shapes = new List<Shape>();
			foreach (Collider2D c in Collider2D.All())
			{
				if (!Live(c)) continue;
				Shape s = new Shape { col = c, body = BodyOf(c, true), trigger = c.isTrigger };
				Box(c.transform, c.LocalOffset, c.LocalSize, out s.min, out s.max);
				shapes.Add(s);
			}
			contacts2D.Update(shapes);
		}

		struct Shape
		{
			public Component col;
			public Component body;
			public Vector3 min, max;
			public bool trigger;
		}

		struct Pair
		{
			public Component a, b;
			public bool trigger;
		}

		// The pairs of boxes that overlap (at least one with a body), and the messages when that changes.
		sealed class Contacts
		{
			readonly bool flat;
			Dictionary<long, Pair> touching = new Dictionary<long, Pair>();

			public Contacts(bool flat)
			{
				this.flat = flat;
			}

			bool Overlap(Shape p, Shape q)
			{
				if (p.min.x > q.max.x || q.min.x > p.max.x) return false;
				if (p.min.y > q.max.y || q.min.y > p.max.y) return false;
				return flat || !(p.min.z > q.max.z || q.min.z > p.max.z);
			}

			public void Update(List<Shape> shapes)
			{
				Dictionary<long, Pair> now = new Dictionary<long, Pair>();
				for (int i = 0; i < shapes.Count; i++)
				{
					// A shape counts as having a body whether or not its Rigidbody is kinematic.
					// So a kinematic body touching a collider without a body gets OnCollisionEnter
					// here, which Unity does not send for a kinematic–static pair.
					if (shapes[i].body == null) continue;
					for (int j = 0; j < shapes.Count; j++)
					{
						if (j == i || (shapes[j].body != null && j < i)) continue;
						if (ReferenceEquals(shapes[i].body, shapes[j].body)) continue;
						if (!Overlap(shapes[i], shapes[j])) continue;
						Component a = shapes[i].col, b = shapes[j].col;
						if (a.GetInstanceID() > b.GetInstanceID()) { Component x = a; a = b; b = x; }
						long key = ((long)a.GetInstanceID() << 32) | (uint)b.GetInstanceID();
						if (!now.ContainsKey(key))
							now[key] = new Pair { a = a, b = b, trigger = shapes[i].trigger || shapes[j].trigger };
					}
				}
				Dictionary<long, Pair> before = touching;
				touching = now;
				foreach (KeyValuePair<long, Pair> e in before)
					if (!now.ContainsKey(e.Key)) Send(e.Value, "Exit");
				foreach (KeyValuePair<long, Pair> e in now)
					Send(e.Value, before.ContainsKey(e.Key) ? "Stay" : "Enter");
			}

			void Send(Pair p, string phase)
			{
				if (p.a == null || p.b == null) return;
				// Only OnCollisionEnter and OnCollisionExit are sent, and only in 3D. Unity also
				// sends OnCollisionStay and the 2D OnCollisionEnter2D/Stay2D/Exit2D messages,
				// which never reach scripts in this stub.
				if (p.trigger)
				{
					string msg = "OnTrigger" + phase + (flat ? "2D" : "");
					To(p.a, msg, p.b);
					To(p.b, msg, p.a);
				}
				else if (!flat && phase != "Stay")
				{
					To(p.a, "OnCollision" + phase, new Collision((Collider)p.b));
					To(p.b, "OnCollision" + phase, new Collision((Collider)p.a));
				}
			}

			static void To(Component receiver, string message, object arg)
			{
				if (receiver == null || !receiver.gameObject.activeInHierarchy) return;
				receiver.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public static class Physics2D
	{
		public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);

		// The object under the typed command's finger comes first; else the nearest box along the ray
		// (a zero direction gives the box that holds the origin).
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			Collider2D pressed = Physics.PressedCollider2D();
			if (pressed != null)
			{
				hit.hitCollider = pressed;
				return hit;
			}
			float best = float.PositiveInfinity;
			foreach (Collider2D c in Collider2D.All())
			{
				if (!Physics.Live(c)) continue;
				Vector3 min, max;
				Physics.Box(c.transform, c.LocalOffset, c.LocalSize, out min, out max);
				float d;
				if (Physics.RayBox(origin, direction, min, max, float.PositiveInfinity, 2, out d) && d < best)
				{
					best = d;
					hit.hitCollider = c;
				}
			}
			return hit;
		}
	}
}
