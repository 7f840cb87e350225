// Stand-in for Unity's Camera: an orthographic camera looking along +z; maps screen pixels
// (Screen.width x Screen.height) to world points from its position and orthographicSize.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		static readonly List<Camera> cameras = new List<Camera>();

		// Half the height of the view in world units.
		public float orthographicSize { get; set; } = 5f;

		public Camera()
		{
			cameras.Add(this);
		}

		// A copy made by Instantiate is registered too.
		internal override void ResetState()
		{
			base.ResetState();
			cameras.Add(this);
		}

		// The enabled camera on an active object tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (Camera c in All())
					if (c.isActiveAndEnabled && c.CompareTag("MainCamera"))
						return c;
				return null;
			}
		}

		// Every live camera, in creation order.
		internal static List<Camera> All()
		{
			cameras.RemoveAll(c => c == null);
			return new List<Camera>(cameras);
		}

		float UnitsPerPixel { get { return orthographicSize / (Screen.height / 2f); } }

		// z of the screen point is the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 cam = transform.position;
			float k = UnitsPerPixel;
			return new Vector3(cam.x + (position.x - Screen.width / 2f) * k,
				cam.y + (position.y - Screen.height / 2f) * k,
				cam.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 cam = transform.position;
			float k = UnitsPerPixel;
			return new Vector3((position.x - cam.x) / k + Screen.width / 2f,
				(position.y - cam.y) / k + Screen.height / 2f,
				position.z - cam.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = ScreenToWorldPoint(new Vector3(position.x, position.y, 0f));
			return new Ray(p, Vector3.forward);
		}
	}
}
