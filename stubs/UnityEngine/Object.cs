// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt: objects and components.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies the object, its children and their components with their field values.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Copy((GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			foreach (MonoBehaviour b in copy.GetComponentsInChildren<MonoBehaviour>())
			{
				b.Call("Awake");
			}
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.SetParent(parent);
			foreach (Component c in original.components)
			{
				copy.Attach(c.Clone());
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, copy.transform);
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject g = (GameObject)obj;
			g.transform.SetParent(null);
			foreach (GameObject o in g.Hierarchy())
			{
				o.destroyed = true;
				Engine.objects.Remove(o);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			foreach (GameObject o in ((GameObject)target).Hierarchy())
			{
				o.kept = true;
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed, kept;
		internal bool live => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.live);

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Attaches the component and calls its Awake at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			(c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => Hierarchy().SelectMany(o => o.components.OfType<T>()).ToArray();

		internal IEnumerable<GameObject> Hierarchy()
		{
			return new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Hierarchy()));
		}

		/// <summary>
		/// Calls the method of that name on each behaviour of the object that has one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				b.Call(methodName, value);
			}
		}

		/// <summary>
		/// The first active object of that name; with '/', a path from an active root down through the children.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			GameObject found = Engine.objects.FirstOrDefault(o => o.live && o.name == path[0] && (path.Length == 1 || o.transform.parent == null));
			for (int i = 1; i < path.Length && found != null; i++)
			{
				found = found.transform.children.Select(t => t.gameObject).FirstOrDefault(o => o.name == path[i]);
			}
			return found;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.live && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
		internal Component Clone() => (Component)MemberwiseClone();
		public override string ToString() => gameObject.name + " (" + GetType().FullName + ")";
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent { get; private set; }
		internal readonly List<Transform> children = new List<Transform>();

		public void Translate(Vector3 translation)
		{
			position += translation;
		}

		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; the engine resumes it when its wait is over.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.routines.Add(c);
			c.Next();
			return c;
		}

		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}

		/// <summary>
		/// Calls a method found by name, private ones too, as the engine calls Start, Update and messages.
		/// </summary>
		internal void Call(string method, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}
}
