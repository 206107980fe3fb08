// Stand-in for Unity's physics and camera (Collider, BoxCollider, SphereCollider, CharacterController, Physics, Ray, RaycastHit, Camera):
// 2D boxes in x and y, only what the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal bool solid { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }

		// the box in x and y: min x, min y, max x, max y
		internal virtual float[] box() { return null; }
		internal static float[] around(Vector3 c, float halfWidth, float halfHeight)
		{
			return new float[] { c.x - halfWidth, c.y - halfHeight, c.x + halfWidth, c.y + halfHeight };
		}
		internal static bool overlap(float[] a, float[] b)
		{
			const float e = 0.0001f;
			return a[0] < b[2] - e && a[2] > b[0] + e && a[1] < b[3] - e && a[3] > b[1] + e;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		internal override float[] box() { return around(transform.position + center, size.x / 2, size.y / 2); }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override float[] box() { return around(transform.position + center, radius, radius); }
	}

	public class CharacterController : Collider
	{
		public float height = 2;
		public float radius = 0.5f;
		public Vector3 center;
		public float slopeLimit = 45;
		public bool isGrounded;

		// a capsule is never shorter than its width
		internal override float[] box() { return around(transform.position + center, radius, Math.Max(height, 2 * radius) / 2); }

		/// <summary>
		/// Unlike Unity's Move, which returns CollisionFlags and honours slopeLimit, this stub
		/// returns nothing, ignores slopeLimit and clamps x, then y, against boxes.
		/// </summary>
		public void Move(Vector3 motion)
		{
			const float e = 0.0001f;
			float[] me = box();
			IEnumerable<float[]> blockers = Host.blockers(this);
			isGrounded = false;
			foreach (float[] b in blockers)
				if (me[1] < b[3] - e && me[3] > b[1] + e)
				{
					if (motion.x > 0 && me[2] <= b[0] + e && me[2] + motion.x > b[0]) motion.x = b[0] - me[2];
					if (motion.x < 0 && me[0] >= b[2] - e && me[0] + motion.x < b[2]) motion.x = b[2] - me[0];
				}
			me[0] += motion.x;
			me[2] += motion.x;
			foreach (float[] b in blockers)
				if (me[0] < b[2] - e && me[2] > b[0] + e)
				{
					if (motion.y < 0 && me[1] >= b[3] - e && me[1] + motion.y < b[3]) { motion.y = b[3] - me[1]; isGrounded = true; }
					if (motion.y > 0 && me[3] <= b[1] + e && me[3] + motion.y > b[1]) motion.y = b[1] - me[3];
				}
			transform.position = transform.position + motion;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// the nearest enabled collider whose box holds the ray's point in x and y
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			// Unlike Unity, which casts along the direction, this stub tests only the origin's x
			// and y, keeps the lowest z, and reports the origin as the point.
			hitInfo = new RaycastHit();
			float[] point = Collider.around(ray.origin, 0.001f, 0.001f);
			foreach (GameObject o in Host.objects.ToArray())
				foreach (Component c in o.components)
					if (c is Collider col && col.solid && Collider.overlap(point, col.box())
						&& (!hitInfo.collider || col.transform.position.z < hitInfo.collider.transform.position.z))
					{
						hitInfo.collider = col;
						hitInfo.point = ray.origin;
					}
			return hitInfo.collider;
		}
	}

	public class Camera : Behaviour
	{
		const float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Host.objects)
					if (o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		/// <summary>
		/// Unlike Unity, this stub ignores the camera's settings and rotation: it uses orthographic
		/// size 5 and faces +z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 p = transform.position;
			p.x += (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect;
			p.y += (position.y / Screen.height - 0.5f) * 2 * orthographicSize;
			return new Ray(p, new Vector3(0, 0, 1));
		}
	}
}
