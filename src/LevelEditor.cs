/*
 * Adds a menu command that creates an empty "_Level" object and an inspector for LevelObject. The
 * inspector makes the transform read-only and offers Refresh, Load and Save, logging Save's result
 * code.
 */
using VellaNo.Framework;
using UnityEditor;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	[CustomEditor(typeof(LevelObject))]
	public class LevelEditor : ObjectEditor
	{
		[MenuItem("GameObject/VellaNo/Level", false, 0)]
		public static void Create()
		{
			GameObject levelGameObject = new GameObject("_Level", typeof(LevelObject));
			if (null != Selection.activeGameObject)
			{
				// Unlike the Prefab and LightModifier creators, this does not reset the local
				// transform after parenting.
				levelGameObject.transform.SetParent(Selection.activeGameObject.transform);
			}
		}

		public override void OnInspectorGUI()
		{
			base.OnInspectorGUI();
			LevelObject levelObject = base.target as LevelObject;
			// NotEditable greys out the transform fields in the inspector, and the flag is set
			// again on every inspector draw.
			levelObject.transform.hideFlags = HideFlags.NotEditable;

			GUILayout.BeginHorizontal();

			if (GUILayout.Button("Refresh"))
			{
				levelObject.Refresh();
			}
			if (GUILayout.Button("Load"))
			{
				levelObject.Load();
			}
			if (GUILayout.Button("Save"))
			{
				switch (LevelBuilder.Save(levelObject))
				{
					case 0:
						Debug.Log("Build Scene Level completed.");
						break;
					case 1000:
						Debug.LogError("GameObject is null!");
						break;
				}
			}

			GUILayout.EndHorizontal();
		}
	}
}
