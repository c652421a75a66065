/*
 * Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: the objects of a
 * scene, Object, GameObject, Component, Behaviour, MonoBehaviour and Transform, with the Unity 4
 * behaviour the game's scripts call. Host.cs runs the player loop over them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// GameObjects join Host.scene when built, and components live in their owner's list. Unlike
	/// Unity, Destroy acts at once rather than after the frame's updates, and ToString gives the
	/// bare name, where Unity adds the type in brackets.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) {
				foreach (Component c in go.components.ToList()) Destroy(c);
				go.destroyed = true;
				Host.scene.Remove(go);
			} else if (obj is Component c) {
				if (c is MonoBehaviour m && !c.destroyed) Host.Call(m, "OnDestroy", null);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				Host.Forget(c);
			} else if ((object)obj != null) obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.keptOnLoad = true;
		}

		/// <summary>A copy of the object with copies of all its components, as a new scene object.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			Object result = copy;
			foreach (Component c in source.components) {
				// MemberwiseClone copies the fields shallowly, so arrays and other references stay
				// shared with the source, where Unity copies serialized values. No script on the
				// copy is called here, while Unity runs Awake during Instantiate.
				Component clone = c is Transform ? copy.transform : c.CloneInto(copy);
				if (c is Transform t) { copy.transform.position = t.position; copy.transform.rotation = t.rotation; copy.transform.localScale = t.localScale; }
				if (c == original) result = clone;
			}
			return result;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object FindObjectOfType(Type type)
		{
			return Host.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && !destroyed; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>As in Unity, activating an object runs Awake on its scripts that have not woken yet; Start waits for the frame.</summary>
		public void SetActive(bool value)
		{
			bool waking = value && !activeSelf;
			activeSelf = value;
			if (waking) Host.Wake(this);
		}

		public void SetActiveRecursively(bool value) { SetActive(value); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			// Unity runs Awake at once when a script is added to an active object; this calls
			// none.
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			Serialized(c);
			components.Add(c);
			return c;
		}

		/// <summary>As Unity's serializer leaves them: a public string, array or serializable class field is never null.</summary>
		static void Serialized(object target)
		{
			foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.GetValue(target) != null || f.IsInitOnly) continue;
				Type t = f.FieldType;
				if (t == typeof(string)) f.SetValue(target, "");
				else if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null) {
					object value = Activator.CreateInstance(t);
					Serialized(value);
					f.SetValue(target, value);
				}
			}
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }

		/// <summary>
		/// Only an exact name matches, while Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find(string name) { return Host.scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.scene.Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }

		/// <summary>Calls the named method on every component of the object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToList()) if (c is MonoBehaviour m) Host.Call(m, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

		internal Component CloneInto(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			owner.components.Add(copy);
			return copy;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field, so turning it off or on calls no OnDisable or OnEnable, as Unity's
		/// property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Pending(this, methodName, Time.time + time)); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine(this, routine);
			Host.coroutines.Add(co);
			co.Advance();
			return co;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		float resumeAt;
		Coroutine waitingFor;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

		/// <summary>Runs the routine on to its next yield once what it waits for is over.</summary>
		internal void Advance()
		{
			if (Time.time < resumeAt || (waitingFor != null && !waitingFor.done)) return;
			while (stack.Count > 0) {
				if (!stack.Peek().MoveNext()) { stack.Pop(); continue; }
				object y = stack.Peek().Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				resumeAt = y is WaitForSeconds w ? Time.time + w.seconds : 0;
				waitingFor = y as Coroutine;
				return;
			}
			done = true;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Objects have no parents here, so local and world position and rotation are one and the
		/// same field.
		/// </summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void LookAt(Vector3 worldPosition) { Vector3 d = worldPosition - position; if (d != Vector3.zero) rotation = Quaternion.LookRotation(d); }
		public void LookAt(Transform target) { LookAt(target.position); }
	}
}
