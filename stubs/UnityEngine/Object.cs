// Stand-in for Unity's scene objects (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, RectTransform): only what the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeTime;
		internal int resumeFrame;
	}

	public class Object
	{
		internal bool destroyed;
		internal Object copy() { return (Object)MemberwiseClone(); }
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj) Host.destroyLater(obj, t); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only GameObjects can be copied here, and the rotation is ignored; Unity also clones
			// components and applies the rotation.
			GameObject copy = Host.clone((GameObject)original, null);
			copy.transform.position = position;
			copy.name = original.name + "(Clone)";
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			add(new Transform());
			Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Host.refreshTree(this);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject o in Host.objects)
				if (o.name == name && o.activeInHierarchy) return o;
			return null;
		}

		internal Component add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(type);
			if (c is Transform t)
			{
				// a RectTransform takes the place of the Transform
				transform.copyTo(t);
				c.gameObject = this;
				components[0] = c;
				return c;
			}
			add(c);
			Host.added(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type) return c;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			// Unity reports a missing receiver as an error; here it is a plain Debug.Log line.
			if (Host.message(this, methodName, value) == 0 && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}
	}

	public class Component : Object
	{
		GameObject owner;
		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { owner.SendMessage(methodName, options); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set { if (on == value) return; on = value; if (this is MonoBehaviour m) Host.refresh(m); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, live, started;
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.startCoroutine(this, routine); }
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal Vector3 euler;

		public Vector3 position
		{
			// World position here is the parent's position plus localPosition; parent rotation and
			// scale are ignored, whereas Unity applies them.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
				Host.refreshTree(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }
		public int GetChildCount() { return children.Count; }
		public Transform GetChild(int index) { return children[index]; }
		/// <summary>
		/// Matches direct children by exact name only; Unity's Transform.Find also accepts
		/// slash-separated paths.
		/// </summary>
		public Transform Find(string name)
		{
			foreach (Transform t in children) if (t.name == name) return t;
			return null;
		}
		public void Translate(Vector3 translation) { position = position + translation; }
		/// <summary>
		/// The angles are only stored here and never turn the object or its children, unlike Unity.
		/// </summary>
		public void Rotate(Vector3 eulerAngles) { euler = euler + eulerAngles; }

		internal void copyTo(Transform t)
		{
			t.localPosition = localPosition;
			t.localScale = localScale;
			t.euler = euler;
			t.parentTransform = parentTransform;
			if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(this)] = t;
			t.children = children;
			foreach (Transform c in children) c.parentTransform = t;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
		public Vector2 anchorMin;
		public Vector2 anchorMax;
	}
}
