// Stand-in for the Unity engine's built-in components and assets: camera, physics raycasts,
// renderers, texts, sound and particles. Nothing is drawn or heard; each keeps its state.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A screen point maps to the world point of the same x and y, looking along +z.
	/// </summary>
	public class Camera : Behaviour
	{
		public float aspect = 16f / 9f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineLoop.LiveObjects())
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null)
						return c;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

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
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray, out hitInfo, maxDistance, ~0);
		}

		/// <summary>
		/// Hits the nearest object with a Collider whose box, its position plus or minus half its
		/// scale, holds the ray within the distance, on a layer in the mask.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in EngineLoop.LiveObjects())
			{
				if (go.GetComponent<Collider>() == null || (layerMask & (1 << go.layer)) == 0)
					continue;
				Vector3 p = go.transform.position;
				Vector3 s = go.transform.localScale;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
				float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] c = { p.x, p.y, p.z };
				float[] h = { Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2 };
				float enter = 0, exit = maxDistance;
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					if (d[i] == 0)
					{
						if (Math.Abs(o[i] - c[i]) > h[i])
							exit = -1;
						continue;
					}
					float t1 = (c[i] - h[i] - o[i]) / d[i];
					float t2 = (c[i] + h[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					hitInfo.transform = go.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public class Collider : Component
	{
	}

	public class Material : Object
	{
	}

	public class Font : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}
}
