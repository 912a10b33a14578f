/*
 * Adds a menu command that creates "_Prefab" objects placed on the selected object's origin, and
 * gives the PrefabObject inspector a Load button.
 */
using UnityEditor;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	[CustomEditor(typeof(PrefabObject))]
	public class PrefabEditor : ObjectEditor
	{
		[MenuItem("GameObject/VellaNo/Prefab", false, 0)]
		public static void Create()
		{
			GameObject prefabGameObject = new GameObject("_Prefab", typeof(PrefabObject));
			if (null != Selection.activeGameObject)
			{
				prefabGameObject.transform.SetParent(Selection.activeGameObject.transform);
				prefabGameObject.transform.localPosition = Vector3.zero;
				prefabGameObject.transform.localRotation = Quaternion.identity;
				prefabGameObject.transform.localScale = Vector3.one;
			}
		}

		public override void OnInspectorGUI()
		{
			base.OnInspectorGUI();
			PrefabObject target = base.target as PrefabObject;

			// Unlike the chunk inspector's Load, this leaves existing children in place before
			// calling Load.
			if (GUILayout.Button("Load"))
			{
				target.Load();
			}
		}
	}
}
