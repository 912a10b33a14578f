/*
 * Reads the file named by Path through LevelSystemInstaller.Open and decodes it as SceneChunkData.
 * Each entry becomes a new child GameObject of this chunk, in file order. Load only adds children
 * and removes none already present, so calling it twice duplicates them. The stream stays open
 * until every prefab has loaded.
 */
using System.IO;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	public class ChunkObject : MonoBehaviour
	{
		public string Path;

		/// <summary>
		/// Recreates the saved prefabs, each loaded, and light modifiers under this chunk.
		/// </summary>
		public void Load()
		{
			using Stream stream = LevelSystemInstaller.Open(Path);
			foreach (SceneObjectData sceneObjectData in SceneChunkData.Deserialize(stream).Objects)
			{
				if (SceneObjectType.Prefab == sceneObjectData.Type)
				{
					PrefabObject prefabObject = new GameObject(sceneObjectData.Name, typeof(PrefabObject)).GetComponent<PrefabObject>();
					prefabObject.transform.SetParent(transform);
					prefabObject.transform.localPosition = new Vector3(sceneObjectData.PositionX, sceneObjectData.PositionY, sceneObjectData.PositionZ);
					prefabObject.transform.localRotation = new Quaternion(sceneObjectData.OrientationX, sceneObjectData.OrientationY, sceneObjectData.OrientationZ, sceneObjectData.OrientationW);
					prefabObject.Path = sceneObjectData.Path;
					// Path must be set before this call, since PrefabObject.Load instantiates the
					// asset named by Path.
					prefabObject.Load();
				}
				else
				{
					new GameObject(sceneObjectData.Name, typeof(LightModifierObject)).transform.SetParent(transform);
				}
			}
		}
	}
}
