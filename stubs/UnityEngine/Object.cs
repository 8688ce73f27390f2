// Stand-in for Unity's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour, Camera): only the members the game's scripts and the host call, behaving as
// Unity documents them. The frame loop that drives it is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_Name = "";
		internal bool destroyed;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			Engine.doomed.Add (obj);
		}

		/// <summary>Only a root GameObject is kept, as in Unity.</summary>
		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			go.keepOnLoad = true;
		}

		/// <summary>The components of this type on active objects, as the host sees the scene.</summary>
		public static T[] FindObjectsOfType<T> () where T : Component
		{
			return Engine.objects.Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<T> ()).ToArray ();
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keepOnLoad;
		bool m_Active = true;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			if (value == m_Active)
				return;
			bool was = activeInHierarchy;
			m_Active = value;
			if (!was && activeInHierarchy)
				Awaken ();
			else if (was && !activeInHierarchy)
				foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour> (true))
					b.StopAllCoroutines ();
		}

		// Awake runs once for every component in this now active part of the hierarchy.
		void Awaken ()
		{
			foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour> ())
				b.Awaken ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour b && activeInHierarchy)
				b.Awaken ();
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T GetComponentInChildren<T> ()
		{
			return GetComponentsInChildren<T> ().FirstOrDefault ();
		}

		/// <summary>Depth first; objects inactive in the hierarchy are skipped unless asked for.</summary>
		public T[] GetComponentsInChildren<T> (bool includeInactive = false)
		{
			if (!includeInactive && !activeInHierarchy)
				return new T[0];
			IEnumerable<T> found = components.OfType<T> ();
			foreach (Transform child in transform.children)
				found = found.Concat (child.gameObject.GetComponentsInChildren<T> (includeInactive));
			return found.ToArray ();
		}

		/// <summary>The first active object with this name.</summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}

		internal void DestroyNow ()
		{
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.DestroyNow ();
			transform.parent = null;
			Engine.objects.Remove (this);
			foreach (Component c in components)
				c.destroyed = true;
			destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> ()
		{
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform m_Parent;

		public Vector3 position { get; set; }
		public int childCount { get { return children.Count; } }

		public Transform parent
		{
			get { return m_Parent; }
			set
			{
				m_Parent?.children.Remove (this);
				m_Parent = value;
				m_Parent?.children.Add (this);
			}
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}

		/// <summary>Walks a "a/b" path through the children, inactive ones included.</summary>
		public Transform Find (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/'))
			{
				t = t.children.FirstOrDefault (c => c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public void Translate (float x, float y, float z)
		{
			position = new Vector3 (position.x + x, position.y + y, position.z + z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine
		{
			public IEnumerator body;
			public double wakeAt;
			public int wakeFrame;
			public bool stopped;
		}

		readonly List<Routine> routines = new List<Routine> ();
		readonly List<KeyValuePair<string, double>> invokes = new List<KeyValuePair<string, double>> ();
		bool awoken;
		internal bool started;

		internal void Awaken ()
		{
			if (awoken)
				return;
			awoken = true;
			Call ("Awake");
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		/// <summary>Calls a message such as Start or Update, private ones too, where the script has it.</summary>
		internal void Call (string method)
		{
			if (!methods.TryGetValue ((GetType (), method), out MethodInfo info))
				methods[(GetType (), method)] = info = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			info?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>Runs the coroutine at once up to its first yield.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Routine r = new Routine { body = routine };
			routines.Add (r);
			Resume (r);
		}

		public void StopAllCoroutines ()
		{
			routines.ForEach (r => r.stopped = true);
			routines.Clear ();
		}

		/// <summary>Calls the method, private ones too, after that much scaled time.</summary>
		public void Invoke (string methodName, float time)
		{
			invokes.Add (new KeyValuePair<string, double> (methodName, Time.now + time));
		}

		void Resume (Routine r)
		{
			if (!r.body.MoveNext ())
			{
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wakeAt = wait == null ? 0 : Time.now + wait.seconds;
			r.wakeFrame = Time.frameCount + 1;
		}

		// Once a frame, after every Update.
		internal void Tick ()
		{
			foreach (Routine r in routines.ToArray ())
				if (!r.stopped && !destroyed && gameObject.activeInHierarchy && Time.now >= r.wakeAt && Time.frameCount >= r.wakeFrame)
					Resume (r);
			foreach (var due in invokes.Where (i => Time.now >= i.Value).ToArray ())
			{
				invokes.Remove (due);
				if (!destroyed)
					Call (due.Key);
			}
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera on an active object (the scenes have one).</summary>
		public static Camera main { get { return FindObjectsOfType<Camera> ().FirstOrDefault (c => c.enabled); } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class TooltipAttribute : Attribute
	{
		public TooltipAttribute (string tooltip)
		{
		}
	}
}
