// Stand-in for the Unity editor, not Unity itself: the members this project calls. The host (the
// example or a test) sets the target, the selection and the play mode state.
using System;
using UnityEngine;

namespace UnityEditor
{
	public class Editor
	{
		public UnityEngine.Object target;

		public virtual void OnInspectorGUI()
		{
		}
	}

	public sealed class CustomEditor : Attribute
	{
		public CustomEditor(Type inspectedType)
		{
		}
	}

	public sealed class MenuItem : Attribute
	{
		public MenuItem(string itemName, bool isValidateFunction, int priority)
		{
		}
	}

	public static class Selection
	{
		public static GameObject activeGameObject;
	}

	public static class EditorApplication
	{
		public delegate void CallbackFunction();

		public static CallbackFunction update;
		public static CallbackFunction playmodeStateChanged;
		public static bool isPlayingOrWillChangePlaymode;
	}

	public static class PrefabUtility
	{
		/// <summary>The stand-in keeps no prefab links.</summary>
		public static UnityEngine.Object GetPrefabParent(UnityEngine.Object source) => null;
	}
}
