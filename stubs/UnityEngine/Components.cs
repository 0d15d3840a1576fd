// Stand-in for Unity's built-in components: Renderer, AudioSource, ParticleSystem, Animator, colliders and Camera.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}

	/// <summary>
	/// Every sprite is one unit square, so the bounds are the object's lossy scale around its position.
	/// </summary>
	public class Renderer : Component
	{
		public int sortingOrder;

		public Bounds bounds
		{
			get
			{
				Vector3 size = transform.lossyScale;
				Vector3 half = new Vector3(Math.Abs(size.x) / 2f, Math.Abs(size.y) / 2f, Math.Abs(size.z) / 2f);
				return new Bounds { min = transform.position - half, max = transform.position + half };
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Write("sound " + name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	[RequireComponent(typeof(Renderer))]
	public class ParticleSystem : Component
	{
		public int maxParticles = 1000;
		public bool playOnAwake;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Animator : Behaviour
	{
	}

	public class BoxCollider : Component
	{
	}

	public class BoxCollider2D : Component
	{
	}

	/// <summary>
	/// The stand-in's screen is the world plane.
	/// </summary>
	public class Camera : Behaviour
	{
		public static readonly Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}
}
