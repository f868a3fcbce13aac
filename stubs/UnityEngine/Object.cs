// Stand-in for the Unity engine (UnityEngine): Object, Component, Behaviour, MonoBehaviour and GameObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		static int nextId;
		internal bool destroyed;
		internal string _name = "";
		readonly int id = ++nextId;

		public virtual string name { get { return _name; } set { _name = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object exists) { return !IsNull(exists); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if ((object)obj != null) Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if ((object)go != null) go.transform.root.gameObject.dontDestroy = true;
		}

		public static Object Instantiate(Object original) { return Engine.Clone(original); }

		public static Object FindObjectOfType(Type type) { Object[] all = FindObjectsOfType(type); return all.Length > 0 ? all[0] : null; }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> list = new List<Object>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) list.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) list.Add(c);
			}
			return list.ToArray();
		}

		internal Object CloneShallow() { Object o = (Object)MemberwiseClone(); o.destroyed = false; return o; }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return (object)go == null ? null : go.transform; } }
		public override string name { get { return (object)go == null ? _name : go.name; } set { if ((object)go != null) go.name = value; } }
		public Renderer renderer { get { return go.renderer; } }
		public Collider collider { get { return go.collider; } }

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return go.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if ((object)mb != null && mb.awoken && !destroyed && go.runs)
				{
					if (value) Engine.AwakeAndEnable(mb); else Engine.Disable(mb);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, enableCalled, started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this); }

		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.InvokeEntry { owner = this, method = methodName, due = Time.time + time, rate = -1f }); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.invokes.Add(new Engine.InvokeEntry { owner = this, method = methodName, due = Time.time + time, rate = repeatRate }); }
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(e => e.owner == (object)this && e.method == methodName); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true, inScene, dontDestroy;
		readonly Transform tr;
		/// A blank stand-in for an asset that is not written (see Resources, AssetBundle): it grows what its users ask for.
		public bool isPlaceholder;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool scene)
		{
			_name = name;
			tr = new Transform();
			tr.go = this;
			components.Add(tr);
			inScene = scene;
			if (scene) Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return tr; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy { get { return activeSelfFlag && ((object)tr.parentT == null || tr.parentT.go.activeInHierarchy); } }
		internal bool runs { get { return inScene && !destroyed && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			bool was = runs;
			activeSelfFlag = value;
			Engine.ActiveChanged(this, was);
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if ((object)GetComponentNoAdd(rc.m_Type0) == null && !rc.m_Type0.IsAbstract) AddComponent(rc.m_Type0);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.go = this;
			components.Add(c);
			if (isPlaceholder) Engine.FillPlaceholderFields(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null && inScene)
			{
				Engine.behaviours.Add(mb);
				if (runs) Engine.AwakeAndEnable(mb);
			}
			return c;
		}

		internal Component GetComponentNoAdd(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public Component GetComponent(Type type)
		{
			Component c = GetComponentNoAdd(type);
			// On a placeholder, a missing concrete component is created on the spot, whereas
			// Unity's GetComponent only returns null.
			if ((object)c == null && isPlaceholder && !destroyed && !type.IsAbstract && typeof(Component).IsAssignableFrom(type)) c = AddComponent(type);
			return c;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (!c.destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
			Type t = isPlaceholder ? Engine.FindType(type) : null;
			return t == null ? null : GetComponent(t);
		}
		public Component[] GetComponents(Type type) { return components.FindAll(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }
		public T[] GetComponents<T>() where T : Component { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c); }
		public Component GetComponentInChildren(Type type)
		{
			Component[] all = GetComponentsInChildren(type, false);
			if (all.Length > 0) return all[0];
			// On a placeholder, an empty search falls back to GetComponent, which grows the
			// component on the object itself, unlike Unity, where the result stays null.
			return isPlaceholder ? GetComponent(type) : null;
		}
		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<Component> list = new List<Component>();
			Collect(type, includeInactive, list);
			return list.ToArray();
		}
		void Collect(Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !activeSelfFlag) return;
			foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) list.Add(c);
			foreach (Transform t in tr.children) t.go.Collect(type, includeInactive, list);
		}
		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c); }

		public Renderer renderer { get { return (Renderer)GetComponentNoAdd(typeof(Renderer)); } }
		public Collider collider { get { return (Collider)GetComponentNoAdd(typeof(Collider)); } }
		public Camera camera { get { return (Camera)GetComponentNoAdd(typeof(Camera)); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		bool Deliver(string methodName, object value)
		{
			bool any = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed && Engine.FindMethod(c.GetType(), methodName, value != null) != null)
				{
					any = true;
					Engine.Message(c, methodName, value, value != null);
				}
			return any;
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string path = name.TrimStart('/');
				int slash = path.IndexOf('/');
				string first = slash < 0 ? path : path.Substring(0, slash);
				foreach (GameObject go in Engine.objects.ToArray())
				{
					if ((object)go.tr.parentT != null || go.name != first) continue;
					Transform t = slash < 0 ? go.tr : go.tr.Find(path.Substring(slash + 1), false);
					if ((object)t != null && t.go.activeInHierarchy) return t.go;
				}
				return null;
			}
			foreach (GameObject go in Engine.objects.ToArray()) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) { GameObject[] all = FindGameObjectsWithTag(tag); return all.Length > 0 ? all[0] : null; }
		/// <summary>
		/// A tag that no object carries gives an empty array here, whereas Unity throws when the
		/// tag is not defined in its tag manager.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
	}
}
