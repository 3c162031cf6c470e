// Stand-in for the Unity engine (not Unity itself): Object, GameObject and the component classes,
// with just the members that the game's scripts and the start (play/) use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Equality here is plain reference equality; Unity's Object overloads == so that a destroyed
	/// object compares equal to null.
	/// </summary>
	public class Object
	{
		static int count;
		internal readonly int id = ++count;
		public string name;

		public static T Instantiate<T>(T original) where T : Object
		{
			return Engine.Clone(original, null, Quaternion.identity);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Engine.Clone(original, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.Destroy(obj, t);
		}

		/// <summary>Components of type T on the active objects of the loaded scene.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.Active().SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (inScene) Engine.roots.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) Engine.Wake(this);
		}

		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag gives null here, unlike Unity, which throws.
			return Engine.Active().FirstOrDefault(g => g.tag == tag);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		/// <summary>
		/// Inactive objects below are included here. Unity's overload without an argument skips
		/// them.
		/// </summary>
		public T[] GetComponentsInChildren<T>() => Tree().SelectMany(g => g.components.OfType<T>()).ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			Engine.Wake(this);
			return c;
		}

		/// <summary>This object and all below it, parents first.</summary>
		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject g in child.gameObject.Tree()) yield return g;
		}

		/// <summary>
		/// The options are ignored here. In Unity, RequireReceiver logs an error when no component
		/// has the method.
		/// </summary>
		public void SendMessage(string method, SendMessageOptions options) => Send(method, null, false);
		public void SendMessage(string method, object value, SendMessageOptions options) => Send(method, value, true);

		/// <summary>Calls the named method, public or private, on every MonoBehaviour of the object.</summary>
		void Send(string method, object value, bool hasValue)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, method, value, hasValue);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
		public void SendMessage(string method, SendMessageOptions options) => gameObject.SendMessage(method, options);
		public void SendMessage(string method, object value, SendMessageOptions options) => gameObject.SendMessage(method, value, options);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform mParent;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => mParent;
			// Only position and rotation are kept; localScale stays as it was, while Unity adjusts
			// it to keep the world scale.
			set
			{
				Vector3 pos = position;
				Quaternion rot = rotation;
				Link(value);
				position = pos;
				rotation = rot;
			}
		}

		internal void Link(Transform p)
		{
			if (mParent != null) mParent.children.Remove(this);
			else Engine.roots.Remove(gameObject);
			mParent = p;
			if (p != null) p.children.Add(this);
			else Engine.roots.Add(gameObject);
		}

		public Vector3 position
		{
			get => mParent == null ? localPosition : mParent.TransformPoint(localPosition);
			set => localPosition = mParent == null ? value : mParent.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => mParent == null ? localRotation : mParent.rotation * localRotation;
			set => localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value);
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 q = localRotation * Vector3.Scale(localScale, p) + localPosition;
			return mParent == null ? q : mParent.TransformPoint(q);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = Quaternion.Inverse(localRotation) * ((mParent == null ? p : mParent.InverseTransformPoint(p)) - localPosition);
			return new Vector3(q.x / localScale.x, q.y / localScale.y, q.z / localScale.z);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 v)
		{
			position += rotation * v;
		}
	}
}
