// Stand-in for the Unity engine: objects, scene hierarchy, components and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objName; }
			set { objName = value; }
		}

		internal virtual bool IsGone()
		{
			return destroyed;
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.IsGone();
		}

		/// <summary>
		/// The object is marked gone at once, and its children are not marked. Unity delays the
		/// destruction until the end of the current frame, and destroying a GameObject also
		/// destroys its children.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null))
				obj.destroyed = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (ReferenceEquals(other, null) || !ReferenceEquals(o, null))
				return this == o;
			return false;
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}
	}

	public class GameObject : Object
	{
		string goName;
		bool selfActive = true;
		internal readonly List<Component> components = new List<Component>();
		readonly RectTransform rectTransform;

		public GameObject() : this("New Game Object")
		{
		}

		/// <summary>
		/// Every GameObject gets a RectTransform here, whereas Unity gives a plain Transform to
		/// objects created in code.
		/// </summary>
		public GameObject(string name)
		{
			goName = name;
			rectTransform = new RectTransform();
			rectTransform.gameObject = this;
			components.Add(rectTransform);
			EngineRuntime.objects.Add(this);
		}

		public override string name
		{
			get { return goName; }
			set { goName = value; }
		}

		public Transform transform
		{
			get { return rectTransform; }
		}

		public bool activeSelf
		{
			get { return selfActive; }
		}

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = rectTransform; !ReferenceEquals(t, null); t = t.parentTransform)
					if (!t.gameObject.selfActive)
						return false;
				return true;
			}
		}

		/// <summary>
		/// Only the flag changes here, while Unity also calls OnEnable and OnDisable on the
		/// object's behaviours.
		/// </summary>
		public void SetActive(bool value)
		{
			selfActive = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// The scene is not written: a component nobody added yet is added on first use.
		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		/// <summary>
		/// Unity returns null when no matching component is attached, whereas this stub adds one.
		/// </summary>
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			if (type.IsAbstract)
				return null;
			return AddComponent(type);
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type)
					return c;
			foreach (Type t in typeof(GameObject).Assembly.GetTypes())
				if (t.Name == type && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
					return AddComponent(t);
			return null;
		}

		internal string Path()
		{
			string p = goName;
			for (Transform t = rectTransform.parentTransform; !ReferenceEquals(t, null); t = t.parentTransform)
				p = t.gameObject.goName + "/" + p;
			return p;
		}

		// Returns the object at a "/" path (a path from a root, else the first object whose path ends
		// with it; inactive ones too), creating it and its missing parents on first use.
		public static GameObject Find(string name)
		{
			// Unity's GameObject.Find returns null when nothing matches and skips inactive
			// objects, whereas this stub returns inactive objects and creates missing ones.
			if (string.IsNullOrEmpty(name))
				return null;
			string path = name.TrimStart('/');
			GameObject found;
			if (EngineRuntime.found.TryGetValue(name, out found) && !found.destroyed)
			{
				string p = found.Path();
				if (p == path || (!name.StartsWith("/") && p.EndsWith("/" + path)))
					return found;
			}
			found = Lookup(name, path);
			EngineRuntime.found[name] = found;
			return found;
		}

		static GameObject Lookup(string name, string path)
		{
			GameObject suffixMatch = null;
			foreach (GameObject go in EngineRuntime.objects)
			{
				string p = go.Path();
				if (p == path)
					return go;
				if (ReferenceEquals(suffixMatch, null) && !name.StartsWith("/") && p.EndsWith("/" + path))
					suffixMatch = go;
			}
			if (!ReferenceEquals(suffixMatch, null))
				return suffixMatch;
			GameObject parent = null;
			string[] parts = path.Split('/');
			for (int i = 0; i < parts.Length; i++)
			{
				GameObject next = null;
				if (ReferenceEquals(parent, null))
				{
					foreach (GameObject go in EngineRuntime.objects)
						if (ReferenceEquals(go.rectTransform.parentTransform, null) && go.goName == parts[i])
						{
							next = go;
							break;
						}
				}
				else
				{
					foreach (Transform child in parent.rectTransform.children)
						if (child.gameObject.goName == parts[i])
						{
							next = child.gameObject;
							break;
						}
				}
				if (ReferenceEquals(next, null))
				{
					next = new GameObject(parts[i]);
					if (!ReferenceEquals(parent, null))
						next.transform.parent = parent.transform;
				}
				parent = next;
			}
			return parent;
		}
	}

	public class Component : Object
	{
		GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
			internal set { owner = value; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		internal override bool IsGone()
		{
			return destroyed || (!ReferenceEquals(owner, null) && owner.destroyed);
		}

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		internal Transform()
		{
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (!ReferenceEquals(parentTransform, null))
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (!ReferenceEquals(value, null))
					value.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(children).GetEnumerator();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		internal RectTransform()
		{
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return keepWaiting;
		}

		void IEnumerator.Reset()
		{
			throw new NotSupportedException();
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// isDone is always true in this stub, while in Unity an operation can still be running
		/// when it is returned.
		/// </summary>
		public bool isDone
		{
			get { return true; }
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float waitUntil;
		internal Coroutine waitingFor;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			this.methodName = methodName;
			stack.Push(routine);
		}

		// Runs the routine until its next yield: null waits a frame, WaitForSeconds the host clock,
		// a WWW until done, a nested IEnumerator runs in place and a Coroutine is waited for.
		internal void Step()
		{
			if (done)
				return;
			if (EngineRuntime.time < waitUntil)
				return;
			if (!ReferenceEquals(waitingFor, null))
			{
				if (!waitingFor.done)
					return;
				waitingFor = null;
			}
			try
			{
				while (stack.Count > 0)
				{
					IEnumerator top = stack.Peek();
					if (!top.MoveNext())
					{
						stack.Pop();
						continue;
					}
					object cur = top.Current;
					WaitForSeconds wait = cur as WaitForSeconds;
					Coroutine other = cur as Coroutine;
					IEnumerator nested = cur as IEnumerator;
					if (wait != null)
					{
						waitUntil = EngineRuntime.time + wait.seconds;
						return;
					}
					if (!ReferenceEquals(other, null))
					{
						if (other.done)
							continue;
						waitingFor = other;
						return;
					}
					if (nested != null)
					{
						stack.Push(nested);
						continue;
					}
					return;
				}
			}
			catch (Exception e)
			{
				EngineRuntime.CoroutineErrors.Add(e);
				Console.Error.WriteLine(e);
				stack.Clear();
			}
			done = true;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Start(routine, null);
		}

		// Starts the (possibly private) method of that name that takes no arguments.
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null)
			{
				Console.Error.WriteLine("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Start((IEnumerator)m.Invoke(this, null), methodName);
		}

		Coroutine Start(IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine(this, routine, methodName);
			c.Step();
			if (!c.done)
				EngineRuntime.coroutines.Add(c);
			return c;
		}

		// Stops the coroutines this behaviour started by that method name.
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in EngineRuntime.coroutines)
				if (ReferenceEquals(c.owner, this) && c.methodName == methodName)
					c.done = true;
			EngineRuntime.coroutines.RemoveAll(c => c.done);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
