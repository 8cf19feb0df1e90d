// Stand-in for the Unity engine: the camera's rays and box colliders.
using System;

namespace UnityEngine
{
	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.objects)
					if (o.GetComponent<Camera>() != null)
						return o.GetComponent<Camera>();
				return null;
			}
		}

		// The camera looks along +z; a screen pixel maps to a world point as followMouse maps it.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x / 20 - 27.5f, position.y / 35 - 12, 0), Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3((d.x + 27.5f) * 20, (d.y + 12) * 35, d.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);

		// The distance along the ray to this box, or -1 where the ray misses it.
		internal float Meet(Ray ray)
		{
			float near = 0, far = float.MaxValue;
			Vector3 c = transform.position;
			if (Slab(ray.origin.x, ray.direction.x, c.x, size.x, ref near, ref far)
				&& Slab(ray.origin.y, ray.direction.y, c.y, size.y, ref near, ref far)
				&& Slab(ray.origin.z, ray.direction.z, c.z, size.z, ref near, ref far))
				return near;
			return -1;
		}

		static bool Slab(float origin, float direction, float centre, float size, ref float near, ref float far)
		{
			float lo = centre - size / 2, hi = centre + size / 2;
			if (direction == 0)
				return origin >= lo && origin <= hi;
			float t1 = (lo - origin) / direction, t2 = (hi - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject o in Engine.objects)
			{
				Collider c = o.collider;
				if (c == null || !c.enabled)
					continue;
				float d = c.Meet(ray);
				if (d >= 0 && d <= distance)
				{
					distance = d;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
