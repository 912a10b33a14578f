// Stand-in for the Unity engine, not Unity itself: the members this project calls, with scene
// objects held in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum HideFlags { None, NotEditable }

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero => default;
		public static Vector3 one => new Vector3(1, 1, 1);
	}

	public record struct Quaternion(float x, float y, float z, float w)
	{
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	}

	public class Object
	{
		public virtual string name { get; set; }
		public HideFlags hideFlags;

		/// <summary>Detaches a GameObject from its parent.</summary>
		public static void DestroyImmediate(Object obj)
		{
			(obj as GameObject)?.transform.SetParent(null);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			// Unlike Unity, which copies the original's components and children, this stub makes
			// an empty GameObject with only a Transform, named after the original with "(Clone)"
			// appended.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.SetParent(parent);
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name, params Type[] componentTypes)
		{
			this.name = name;
			foreach (Type type in new[] { typeof(Transform) }.Concat(componentTypes))
			{
				Component component = (Component)Activator.CreateInstance(type);
				component.gameObject = this;
				components.Add(component);
			}
		}

		public Transform transform => (Transform)components[0];

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
	}

	public sealed class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();
		private Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		/// <summary>
		/// The local position is left as it was, whereas Unity's SetParent(parent) keeps the world
		/// position by default and adjusts the local one.
		/// </summary>
		public void SetParent(Transform parent)
		{
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine(message);
	}

	public static class Application
	{
		public static string dataPath => Directory.GetCurrentDirectory() + "/Assets";
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Resources
	{
		/// <summary>No art here: a blank GameObject named after the path's last part.</summary>
		public static T Load<T>(string path) where T : Object => new GameObject(Path.GetFileName(path)) as T;
	}

	public static class GUILayout
	{
		/// <summary>Set by the host: the text of the button clicked in this draw.</summary>
		public static string clicked;

		public static void BeginHorizontal()
		{
		}

		public static void EndHorizontal()
		{
		}

		public static bool Button(string text) => text == clicked;
	}
}
