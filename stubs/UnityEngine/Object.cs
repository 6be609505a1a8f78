// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with only what the game's scripts and the host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		int id = ++nextId;
		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public int GetInstanceID()
		{
			return id;
		}

		// A destroyed object compares equal to null at once, as in the engine.
		static bool Dead(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (Dead(a) || Dead(b))
				return Dead(a) && Dead(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !Dead(o);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return id;
		}

		/// <summary>
		/// Copies a GameObject with its components and children; a component passed in gives the
		/// copy's component of the same type back.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : (GameObject)original;
			GameObject copy = source.Copy();
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (component != null)
				return copy.GetComponent(component.GetType());
			return copy;
		}

		/// <summary>
		/// Takes effect at once, so the object reads as null straight after the call, unlike Unity,
		/// which destroys it only after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (Dead(obj))
				return;
			GameObject go = obj as GameObject;
			Component component = obj as Component;
			if (go != null)
			{
				if (go.transform.parentTransform != null)
					go.transform.parentTransform.children.Remove(go.transform);
				go.MarkDestroyed();
			}
			else if (component != null)
			{
				component.gameObject.components.Remove(component);
				component.destroyed = true;
			}
			else
			{
				obj.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Component component = target as Component;
			GameObject go = component != null ? component.gameObject : (GameObject)target;
			go.kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in EngineLoop.LiveObjects())
			{
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c))
						found.Add(c);
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public int layer;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			EngineLoop.objects.Add(this);
		}

		/// <summary>
		/// Finds a live object by name, or by a "Parent/Child" path.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in EngineLoop.LiveObjects())
			{
				if (go.name != path[0])
					continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++)
					t = t.children.Find(c => c.name == path[i]);
				if (t != null)
					return t.gameObject;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// The new component's Awake waits for the next EngineLoop.Frame, unlike Unity, which runs
		/// Awake inside AddComponent.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		/// <summary>
		/// Calls the named method, whatever its access, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			// A name that no component has is passed over silently, unlike Unity, whose
			// SendMessage logs an error when nothing receives it.
			foreach (Component c in components.ToArray())
				EngineLoop.Call(c, methodName);
		}

		internal void MarkDestroyed()
		{
			destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in transform.children)
				child.gameObject.MarkDestroyed();
		}

		internal GameObject Copy()
		{
			GameObject copy = new GameObject(name);
			copy.layer = layer;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform)
					continue;
				copy.components.Add(c.CopyFor(copy));
			}
			foreach (Transform child in transform.children)
			{
				GameObject childCopy = child.gameObject.Copy();
				childCopy.transform.parentTransform = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Copies every instance field, private ones too, so a reference to another object of the
		/// original still points there, unlike Unity, which copies serialized fields and redirects
		/// references within the copied hierarchy.
		/// </summary>
		internal virtual Component CopyFor(GameObject owner)
		{
			Component copy = (Component)Activator.CreateInstance(GetType(), true);
			for (Type t = GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(copy, f.GetValue(this));
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineLoop.invokes.Add(new EngineLoop.Invocation(this, methodName, Time.time + time, repeatRate));
		}

		public void CancelInvoke()
		{
			EngineLoop.invokes.RemoveAll(i => ReferenceEquals(i.behaviour, this));
		}

		internal override Component CopyFor(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyFor(owner);
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	/// <summary>
	/// Position and rotation in world space go through the parent's position and rotation; scale
	/// stays local.
	/// </summary>
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// World position ignores the parent's scale, unlike Unity, where a parent scaled by 2
			// doubles its children's offsets.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		/// <summary>
		/// Setting the parent keeps the world position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}
	}
}
