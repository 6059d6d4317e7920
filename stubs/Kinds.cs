// Stand-in for the Unity engine's component kinds (not Unity). Nothing is drawn, heard or moved by
// physics: renderers, particles, sounds, animators, colliders, bodies and joints keep the values the
// game gives them. The camera is orthographic, centred on its object, on a fixed 1024x768 screen.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var offset) ? offset : new Vector2(0, 0);
		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		public int sortingOrder;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour { }

	public class Collider : Behaviour { }

	public class BoxCollider : Collider { }

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D { }

	public class Rigidbody2D : Component
	{
		public Vector2 centerOfMass;

		/// <summary>No body is moved here.</summary>
		public void AddTorque(float torque) { }
	}

	public struct JointMotor2D
	{
		public float motorSpeed;
	}

	public class WheelJoint2D : Component
	{
		public JointMotor2D motor;
	}

	public class Camera : Behaviour
	{
		const float size = 3.84f, aspect = 4f / 3f, width = 1024f, height = 768f;

		/// <summary>The scene's camera; a scene without one gets a placeholder "Main Camera".</summary>
		public static Camera main => Engine.objects.Select(go => go.GetComponents<Camera>().FirstOrDefault()).FirstOrDefault(c => c != null)
			?? GameObject.Find("Main Camera").GetComponent<Camera>();

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3((p.x - c.x) / (2 * size * aspect) + 0.5f, (p.y - c.y) / (2 * size) + 0.5f, p.z - c.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			var c = transform.position;
			return new Vector3(c.x + (v.x - 0.5f) * 2 * size * aspect, c.y + (v.y - 0.5f) * 2 * size, c.z + v.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var v = WorldToViewportPoint(p);
			return new Vector3(v.x * width, v.y * height, v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / width, s.y / height, s.z));
	}
}
