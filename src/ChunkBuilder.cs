/*
 * Saves a chunk to disk. Save takes the chunk's direct children that carry a PrefabObject or a
 * LightModifierObject component and turns each into data through that component's ToData. It
 * writes the resulting SceneChunkData as a .bytes file, named by the chunk's Path, in
 * VellaNo.Output/LevelSystem next to the project's Assets folder. The result is 0 on success and
 * 1000 when no chunk is passed.
 */
using VellaNo.Framework;
using System.IO;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	public sealed class ChunkBuilder
	{
		public static int Save(ChunkObject chunkObject)
		{
			if (null == chunkObject)
			{
				// 1000 is the code both editors turn into the "GameObject is null!" error log.
				return 1000;
			}

			SceneChunkData sceneChunkData = new SceneChunkData
			{
				Name = chunkObject.name,
				Objects = new System.Collections.Generic.List<SceneObjectData>()
			};

			// 保存子物体.
			int childCount = chunkObject.transform.childCount;
			// Only direct children are visited, in sibling order, and grandchildren are not
			// walked. A child with both components is saved once, as a prefab, because that test
			// comes first, and a child with neither is skipped.
			for (int index = 0; index < childCount; ++index)
			{
				Transform childTransform = chunkObject.transform.GetChild(index);
				if (_IsScenePrefabObject(childTransform.gameObject)) // 如果是预设实例对象.
				{
					PrefabObject prefabObject = childTransform.GetComponent<PrefabObject>();
					sceneChunkData.Objects.Add(prefabObject.ToData());
				}
				else if (_IsSceneLightModifierObject(childTransform.gameObject)) // 如果是关卡光照调整对象.
				{
					LightModifierObject lightModifierObject = childTransform.GetComponent<LightModifierObject>();
					sceneChunkData.Objects.Add(lightModifierObject.ToData());
				}
			}

			// 保存场景区块对象数据.
			string dataPath = Path.Combine(Path.Combine(Application.dataPath, "../VellaNo.Output/LevelSystem/"), chunkObject.Path + ".bytes");
			// Application.dataPath is the Assets folder, so "../" climbs to the project folder: a
			// Path of "a/b" becomes <project>/VellaNo.Output/LevelSystem/a/b.bytes.
			FileInfo fileInfo = new FileInfo(dataPath);
			if (!Directory.Exists(fileInfo.DirectoryName))
			{
				Directory.CreateDirectory(fileInfo.DirectoryName);
			}
			// The old file must go first, because FileMode.CreateNew throws if the file already
			// exists.
			if (File.Exists(fileInfo.FullName))
			{
				File.Delete(fileInfo.FullName);
			}
			using (FileStream fileStream = new FileStream(dataPath, FileMode.CreateNew))
			{
				SceneChunkData.Serialize(fileStream, sceneChunkData);
				fileStream.Close();
			}

			return 0;
		}

		private static bool _IsScenePrefabObject(GameObject gameObject)
		{
			return null != gameObject.GetComponent<PrefabObject>();
		}

		private static bool _IsSceneLightModifierObject(GameObject gameObject)
		{
			return null != gameObject.GetComponent<LightModifierObject>();
		}

		private static UnityEngine.Object _GetPrefab(GameObject gameObject)
		{
			return UnityEditor.PrefabUtility.GetPrefabParent(gameObject);
		}
	}
}
