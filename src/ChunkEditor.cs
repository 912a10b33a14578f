/*
 * Inspector for ChunkObject with two buttons. Load clears the chunk's children and then calls the
 * chunk's own Load. Save runs ChunkBuilder.Save and logs its result code.
 */
using VellaNo.Framework;
using UnityEditor;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	[CustomEditor(typeof(ChunkObject))]
	public class ChunkEditor : ObjectEditor
	{
		public override void OnInspectorGUI()
		{
			base.OnInspectorGUI();
			ChunkObject target = base.target as ChunkObject;

			GUILayout.BeginHorizontal();

			if (GUILayout.Button("Load"))
			{
				// Children are destroyed from the last index down, so each removal leaves the
				// indices still to visit unchanged.
				for (int index = target.transform.childCount - 1; index >= 0; --index)
				{
					UnityEngine.Object.DestroyImmediate(target.transform.GetChild(index).gameObject);
				}
				target.Load();
			}
			if (GUILayout.Button("Save"))
			{
				switch (ChunkBuilder.Save(target))
				{
					case 0:
						Debug.Log("Build Scene Chunk completed.");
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
