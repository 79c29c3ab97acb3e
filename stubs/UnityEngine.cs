// Plain stand-in for the Unity engine, which can't run here: only the members that the game's
// scripts, the example and the tests call, doing what the engine does for them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		private bool m_destroyed;

		public static void Destroy( Object obj )
		{
			obj.m_destroyed = true;
		}

		/// <summary>
		/// As in the engine, a destroyed object compares equal to null.
		/// </summary>
		public static bool operator ==( Object a, Object b )
		{
			return a?.m_destroyed != false ? b?.m_destroyed != false : ReferenceEquals ( a, b );
		}

		public static bool operator !=( Object a, Object b )
		{
			return !( a == b );
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool m_awake;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// There is no frame loop, so the routine runs to its end at once.
		/// </summary>
		public void StartCoroutine( IEnumerator routine )
		{
			while ( routine.MoveNext () )
			{
			}
		}
	}

	public class GameObject : Object
	{
		private List<Component> m_components = new List<Component> ();

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject( string name )
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		/// <summary>
		/// The component wakes at once on an active object, else when the object is set active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			m_components.Add ( component );
			SetActive ( activeSelf );
			return component;
		}

		public T GetComponent<T>()
		{
			return m_components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive( bool value )
		{
			activeSelf = value;
			foreach ( Component component in m_components.Where ( c => value && !c.m_awake ).ToList () )
			{
				component.m_awake = true;
				component.GetType ().GetMethod ( "Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic )
					?.Invoke ( component, BindingFlags.DoNotWrapExceptions, null, null, null );
			}
		}
	}

	public class Transform : Component
	{
		public Transform parent { get; private set; }
		public Vector3 localPosition;

		public void SetParent( Transform parent, bool worldPositionStays )
		{
			this.parent = parent;
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T ();
		}
	}

	public class Sprite : Object
	{
	}

	/// <summary>
	/// With no physics step, a force or torque acts at once on a unit mass.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public Vector2 velocity;
		public float angularVelocity;

		public void AddTorque( float torque )
		{
			angularVelocity += torque;
		}

		public void AddForce( Vector2 force )
		{
			velocity = new Vector2 ( velocity.x + force.x, velocity.y + force.y );
		}
	}

	public class HingeJoint2D : Behaviour
	{
		public Rigidbody2D connectedBody;
	}

	public class BoxCollider2D : Behaviour
	{
		public Vector2 size;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds( float seconds )
		{
		}
	}

	public record struct Vector2( float x, float y );

	public record struct Vector3( float x, float y, float z )
	{
		public static Vector3 right => new Vector3 ( 1, 0, 0 );

		public static Vector3 operator *( Vector3 v, float f )
		{
			return new Vector3 ( v.x * f, v.y * f, v.z * f );
		}
	}

	public record struct Quaternion( float x, float y, float z, float w )
	{
		public static Quaternion identity => new Quaternion ( 0, 0, 0, 1 );

		public static float Dot( Quaternion a, Quaternion b )
		{
			return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		}
	}

	public record struct Color( float r, float g, float b, float a )
	{
		public static Color white => new Color ( 1, 1, 1, 1 );
		public static Color green => new Color ( 0, 1, 0, 1 );
	}

	public static class Mathf
	{
		public static float Acos( float f ) => MathF.Acos ( f );
		public static float Sin( float f ) => MathF.Sin ( f );
		public static float Abs( float f ) => MathF.Abs ( f );
		public static float Clamp( float value, float min, float max ) => Math.Clamp ( value, min, max );
	}

	public enum RuntimePlatform
	{
		OSXPlayer,
		WindowsPlayer,
		IPhonePlayer,
		Android,
		LinuxPlayer
	}

	/// <summary>
	/// Both are settable, so that a run can play another platform or keep its saves elsewhere.
	/// </summary>
	public static class Application
	{
		public static RuntimePlatform platform = OperatingSystem.IsMacOS () ? RuntimePlatform.OSXPlayer
			: OperatingSystem.IsWindows () ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;
		public static string persistentDataPath = Path.Combine ( Environment.GetFolderPath ( Environment.SpecialFolder.LocalApplicationData ), "Game" );
	}

	public static class Debug
	{
		public static void Log( object message )
		{
			Console.WriteLine ( message );
		}
	}

	public class SerializeField : Attribute
	{
	}

	public class CreateAssetMenu : Attribute
	{
		public string menuName;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color;
		public Sprite sprite;
		public float fillAmount;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}
