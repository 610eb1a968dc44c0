// Stand-in for the Unity engine: the built-in components the scripts use. Nothing is rendered or
// played; each keeps the state that its callers set.
using System.Linq;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
		}

		public void Stop()
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
		}
	}

	/// <summary>A circle at its transform's place.</summary>
	public class Collider2D : Component
	{
		public float radius;
		public bool isTrigger;
	}

	public class Camera : Component
	{
		public const float pixelsPerUnit = 100;

		public static Camera main
		{
			get { return Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>A plain linear mapping, the camera's place at the middle of the screen.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 offset = position - transform.position;
			return new Vector3(Screen.width / 2 + offset.x * pixelsPerUnit, Screen.height / 2 + offset.y * pixelsPerUnit, offset.z);
		}
	}
}
