/*
 * Adds a menu command that creates "_LightModifier" objects, and makes a light modifier's
 * transform read-only in its inspector.
 */
using UnityEditor;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	[CustomEditor(typeof(LightModifierObject))]
	public class LightModifierEditor : ObjectEditor
	{
		[MenuItem("GameObject/VellaNo/LightModifier", false, 0)]
		public static void Create()
		{
			GameObject lightModifierGameObject = new GameObject("_LightModifier", typeof(LightModifierObject));
			if (null != Selection.activeGameObject)
			{
				lightModifierGameObject.transform.SetParent(Selection.activeGameObject.transform);
				// After parenting, position, rotation and scale are reset so the object sits
				// exactly on its parent's origin. With nothing selected, it stays at the scene
				// root.
				lightModifierGameObject.transform.localPosition = Vector3.zero;
				lightModifierGameObject.transform.localRotation = Quaternion.identity;
				lightModifierGameObject.transform.localScale = Vector3.one;
			}
		}

		public override void OnInspectorGUI()
		{
			base.OnInspectorGUI();
			LightModifierObject target = base.target as LightModifierObject;
			target.transform.hideFlags = HideFlags.NotEditable;
		}
	}
}
