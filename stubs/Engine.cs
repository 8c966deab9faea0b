// Stand-in for the host's part of the Unity engine, which Unity keeps inside: the frame loop,
// the keys held down, mouse clicks on colliders, and the scene's objects.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		/// <summary>
		/// Unloads the scene: every object is gone.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
		}

		/// <summary>
		/// Runs one frame of deltaTime seconds with these keys held down: Start where it is due,
		/// Update, the coroutines, then the objects destroyed during the frame.
		/// </summary>
		public static void Frame( float deltaTime, params KeyCode[] held )
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.frameCount++;
			keys = new HashSet<KeyCode>( held );

			foreach( MonoBehaviour script in Scripts() )
				if( script.onEnabled && ! script.started )
				{
					script.started = true;
					Call( script, "Start" );
				}
			foreach( MonoBehaviour script in Scripts() )
				if( script.onEnabled && script.started )
					Call( script, "Update" );
			foreach( MonoBehaviour script in Scripts() )
				foreach( Coroutine coroutine in script.coroutines.ToList() )
					if( script.gameObject.activeInHierarchy && coroutine.frame != Time.frameCount && ! coroutine.Step() )
						script.coroutines.Remove( coroutine );

			foreach( Object obj in destroyQueue.ToList() )
			{
				Component component = obj as Component;
				if( component != null )
					component.gameObject.components.Remove( component );
				else
				{
					Transform transform = ( (GameObject)obj ).transform;
					if( transform.parent != null )
						transform.parent.children.Remove( transform );
					foreach( GameObject gameObject in transform.gameObject.Tree().ToList() )
					{
						gameObject.destroyed = true;
						objects.Remove( gameObject );
						gameObject.components.ForEach( c => c.destroyed = true );
					}
				}
				obj.destroyed = true;
			}
			destroyQueue.Clear();
			keys.Clear();
		}

		/// <summary>
		/// A mouse click on the object: Unity sends the mouse messages to an active object whose
		/// collider is enabled. False when nothing was hit.
		/// </summary>
		public static bool Click( GameObject gameObject )
		{
			if( gameObject == null || ! gameObject.activeInHierarchy || ! gameObject.GetComponents<Collider>().Any( collider => collider.enabled ) )
				return false;
			foreach( string message in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" } )
				gameObject.SendMessage( message );
			return true;
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany( o => o.components.OfType<MonoBehaviour>() ).ToList();
		}

		/// <summary>
		/// Brings the scripts of the object and those below it up to date with their enabled and
		/// active state: Awake once the object is active, then OnEnable or OnDisable.
		/// </summary>
		internal static void Refresh( GameObject root )
		{
			foreach( MonoBehaviour script in root.Tree().SelectMany( o => o.components.OfType<MonoBehaviour>() ).ToList() )
			{
				if( script.gameObject.activeInHierarchy && ! script.awoken )
				{
					script.awoken = true;
					Call( script, "Awake" );
				}
				bool running = script.enabled && script.gameObject.activeInHierarchy;
				if( running && ! script.onEnabled )
				{
					script.onEnabled = true;
					Call( script, "OnEnable" );
				}
				else if( ! running && script.onEnabled )
				{
					script.onEnabled = false;
					Call( script, "OnDisable" );
				}
				if( ! script.gameObject.activeInHierarchy )
					script.coroutines.Clear();
			}
		}

		/// <summary>
		/// Calls the method of that name, whatever its access, the most derived declaration first.
		/// </summary>
		internal static void Call( MonoBehaviour script, string name, object value = null )
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for( System.Type type = script.GetType(); type != typeof( MonoBehaviour ); type = type.BaseType )
			{
				MethodInfo method = type.GetMethods( flags ).FirstOrDefault( m => m.Name == name && m.GetParameters().Length <= 1 );
				if( method != null )
				{
					method.Invoke( script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null );
					return;
				}
			}
		}
	}
}
