// Stand-in for the Unity engine (Unity 4 API): its objects, components and messages, with the
// calls that the engine makes to scripts (Awake, OnEnable, OnDisable, Start, Update, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy( Object obj ) { Engine.destroyQueue.Add( obj ); }

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.objects.Where( o => o.activeInHierarchy ).SelectMany( o => o.components.OfType<T>() ).FirstOrDefault();
		}

		static bool Alive( Object obj ) { return ! ReferenceEquals( obj, null ) && ! obj.destroyed; }
		public static implicit operator bool( Object obj ) { return Alive( obj ); }
		public static bool operator ==( Object a, Object b ) { return ( ! Alive( a ) && ! Alive( b ) ) || ReferenceEquals( a, b ); }
		public static bool operator !=( Object a, Object b ) { return ! ( a == b ); }
		public override bool Equals( object other ) { return this == other as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject( string name )
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add( transform );
			Engine.objects.Add( this );
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy ); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive( bool value )
		{
			active = value;
			Engine.Refresh( this );
		}

		/// <summary>
		/// Finds active objects only.
		/// </summary>
		public static GameObject Find( string name )
		{
			return Engine.objects.FirstOrDefault( o => o.name == name && o.activeInHierarchy );
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance( typeof( T ) );
			component.gameObject = this;
			components.Add( component );
			Engine.Refresh( this );
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		/// <summary>
		/// This object first, then its children depth first; inactive objects only when asked.
		/// </summary>
		public T[] GetComponentsInChildren<T>( bool includeInactive = false )
		{
			return Tree().Where( o => includeInactive || o.activeInHierarchy ).SelectMany( o => o.components.OfType<T>() ).ToArray();
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat( transform.children.SelectMany( child => child.gameObject.Tree() ) );
		}

		/// <summary>
		/// Calls the method of that name on each script of this object, whatever its access, with
		/// value where the method takes one.
		/// </summary>
		public void SendMessage( string methodName, object value = null )
		{
			foreach( MonoBehaviour script in GetComponents<MonoBehaviour>() )
				Engine.Call( script, methodName, value );
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>( bool includeInactive = false ) { return gameObject.GetComponentsInChildren<T>( includeInactive ); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if( parentTransform != null )
					parentTransform.children.Remove( this );
				parentTransform = value;
				if( value != null )
					value.children.Add( this );
				Engine.Refresh( gameObject );
			}
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; Engine.Refresh( gameObject ); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, onEnabled, started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>
		/// Runs the routine up to its first yield now, then on later frames while the object is
		/// active.
		/// </summary>
		public Coroutine StartCoroutine( IEnumerator routine )
		{
			Coroutine coroutine = new Coroutine( routine );
			if( coroutine.Step() )
				coroutines.Add( coroutine );
			return coroutine;
		}
	}

	public sealed class Coroutine
	{
		readonly IEnumerator routine;
		float resumeAt;
		internal int frame;

		internal Coroutine( IEnumerator routine ) { this.routine = routine; }

		/// <summary>
		/// Resumes the routine once its wait is over; false once it has ended.
		/// </summary>
		internal bool Step()
		{
			frame = Time.frameCount;
			if( Time.time < resumeAt )
				return true;
			if( ! routine.MoveNext() )
				return false;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = wait == null ? 0 : Time.time + wait.seconds;
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds( float seconds ) { this.seconds = seconds; }
	}

	[AttributeUsage( AttributeTargets.Class )]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage( AttributeTargets.Field )]
	public sealed class HideInInspector : Attribute { }
}
