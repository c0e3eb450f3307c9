// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform): a plain stand-in, not the engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		/// <summary>
		/// Destroys at once in this stub: children, components and the object leave the frame loop
		/// immediately, unlike Unity, which destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go) {
				foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
				foreach (Component c in go.components) c.destroyed = true;
				go.transform.parent?.children.Remove(go.transform);
				FrameLoop.objects.Remove(go);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
			o.destroyed = true;
		}

		/// <summary>
		/// Does nothing in this stub, unlike Unity, which keeps the object alive when a new scene
		/// loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			FrameLoop.objects.Add(this);
		}

		internal bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) { return FrameLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray()) FrameLoop.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public bool CompareTag(string tag) { return gameObject.tag == tag; }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		/// <summary>
		/// Includes components on inactive objects, unlike Unity's default, which skips them.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component { return transform.Below().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { FrameLoop.invokes.Add((this, methodName, Time.time + time)); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			// Adds only the parent's position, ignoring the parent's rotation and scale, which
			// Unity applies.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		/// <summary>
		/// Gives the local rotation, unlike Unity, which gives the rotation in the world.
		/// </summary>
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		// As in Unity, the object keeps its place in the world when it changes parent.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Matrix4x4 worldToLocalMatrix { get { return Matrix4x4.Translate(Vector3.zero - position); } }
		public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.Translate(position); } }

		internal IEnumerable<Transform> Below() { return new[] { this }.Concat(children.SelectMany(c => c.Below())); }
	}
}
