// Stand-in for the Unity engine: an orthographic Camera looking along +z, Ray, RaycastHit and
// Physics.Raycast against box colliders.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>Half the height of the view in world units.</summary>
		public float orthographicSize = 5f;

		/// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
				{
					Camera camera = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && go.activeInHierarchy && camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Ray(new Vector3(eye.x + (point.x / Screen.width * 2 - 1) * halfWidth, eye.y + (point.y / Screen.height * 2 - 1) * orthographicSize, eye.z), new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Vector3(((point.x - eye.x) / halfWidth + 1) / 2 * Screen.width, ((point.y - eye.y) / orthographicSize + 1) / 2 * Screen.height, point.z - eye.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>The nearest active object ahead whose enabled BoxCollider, its size times the object's scale around its position, holds the ray's x and y.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in Host.objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !go.activeInHierarchy)
					continue;
				Vector3 at = go.transform.position, size = Vector3.Scale(box.size, go.transform.lossyScale);
				float distance = at.z - ray.origin.z;
				if (Mathf.Abs(ray.origin.x - at.x) <= Mathf.Abs(size.x) / 2 && Mathf.Abs(ray.origin.y - at.y) <= Mathf.Abs(size.y) / 2 && distance >= 0 && distance < nearest)
				{
					nearest = distance;
					hit.transform = go.transform;
				}
			}
			return hit.transform != null;
		}
	}
}
