//Stand-in for the Unity engine: only what the scripts and a host call. It renders nothing and simulates no physics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		//True while the object is there, as Unity's null check
		public static implicit operator bool (Object o)
		{
			// This is only a null check because the stub has no Destroy, while Unity's operator
			// also gives false for a destroyed object.
			return (object)o != null;
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject ()
		{
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return GetComponent (typeof (Renderer)) as Renderer; } }

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Material : Object
	{
		public Color color;
	}

	public class ConfigurableJoint : Component
	{
		public Vector3 targetAngularVelocity;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource
	{
		//Plays nothing
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Console.WriteLine ("Play " + clip.name + " at " + position);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Mathf
	{
		//As in Unity, the sign of 0 is 1
		public static float Sign (float f)
		{
			return f >= 0f ? 1f : -1f;
		}

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3 (0f, 0f, 0f);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			// This prints full invariant values such as (0, 0, 0), unlike Unity's
			// Vector3.ToString, which rounds to a fixed count of decimals.
			return FormattableString.Invariant ($"({x}, {y}, {z})");
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({r}, {g}, {b}, {a})");
		}
	}
}
