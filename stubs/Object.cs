// Stand-in for the Unity engine: objects, game objects and components, as far as the scripts call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public HideFlags hideFlags;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive(Object o)
		{
			return !(o is null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return Alive(o);
		}

		public override bool Equals(object o)
		{
			return base.Equals(o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>An active copy in the scene, named with "(Clone)"; a Transform original gives the copy's Transform.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			// The copy starts active even when the source is not; Unity's Instantiate keeps the
			// source's active state.
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Components are copied with MemberwiseClone, so array and list fields stay shared
			// with the original, whereas Unity gives the clone its own copies of serialized arrays
			// and lists.
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.components.Add(clone);
			}
			return original is Transform ? copy.transform : copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		/// <summary>Destroys at the end of the frame, or once t seconds of game time have passed.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj)
				Engine.pending.Add(new Engine.Pending { target = obj, due = Time.time + t });
		}

		public static void DestroyImmediate(Object obj)
		{
			if (!obj)
				return;
			GameObject g = obj as GameObject;
			if (g != null)
			{
				Engine.scene.Remove(g);
				foreach (Component c in g.components)
					c.destroyed = true;
			}
			Component component = obj as Component;
			if (component != null)
				component.gameObject.components.Remove(component);
			obj.destroyed = true;
		}

		/// <summary>The objects of that type on active game objects, in an array of that type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in Engine.scene.Where(g => g.activeSelf))
			{
				if (type.IsInstanceOfType(g))
					found.Add(g);
				found.AddRange(g.components.Where(type.IsInstanceOfType));
			}
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>There is no hierarchy here, so this is SetActive.</summary>
		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			Screen.constructing = typeof(T).Name;
			T component = new T();
			Screen.constructing = null;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public static GameObject Find(string name)
		{
			// Compares the whole name, so a path such as "A/B" finds nothing here, while Unity's
			// Find also accepts a hierarchy path.
			return Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that was never defined gives null in this stub, unlike Unity, which throws for
			// an undefined tag.
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
		}

		/// <summary>Calls the method, whatever its visibility, on each component that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>Calls the method once methodName's time of game time has passed.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.pending.Add(new Engine.Pending { target = this, method = methodName, due = Time.time + time });
		}

		/// <summary>Runs to the first yield now, and on once each WaitForSeconds has passed.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			// Returns nothing here; Unity's StartCoroutine returns a Coroutine that can be passed
			// to StopCoroutine.
			Engine.Resume(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z, Space.Self);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(xAngle, yAngle, zAngle, Space.Self);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public Vector3 TransformDirection(float x, float y, float z)
		{
			return rotation * new Vector3(x, y, z);
		}
	}
}
