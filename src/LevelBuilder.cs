/*
 * Saves a level's layout to a .bytes file. It stores the grid sizes read from the LevelObject and,
 * for each direct child holding a ChunkObject, the child's name, local position, local rotation
 * and the chunk's Path. The chunks' own contents are not written here, because ChunkBuilder.Save
 * writes them separately. The result is 0 on success and 1000 when no level is passed.
 */
using VellaNo.Framework;
using System.IO;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	public sealed class LevelBuilder
	{
		public static int Save(LevelObject levelObject)
		{
			if (null == levelObject)
			{
				return 1000;
			}

			// Refresh runs before any of the level's fields are read into the data.
			levelObject.Refresh();

			SceneLevelData sceneLevelData = new SceneLevelData
			{
				Name = levelObject.name,
				ChunkWidth = levelObject.ChunkWidth,
				ChunkHeight = levelObject.ChunkHeight,
				ChunkColumns = levelObject.ChunkColumns,
				ChunkRows = levelObject.ChunkRows,
				Chunks = new System.Collections.Generic.List<SceneChunkRefData>()
			};

			// 保存子物体.
			int childCount = levelObject.transform.childCount;
			// Children without a ChunkObject are skipped, and the order of Chunks follows sibling
			// order.
			for (int index = 0; index < childCount; ++index)
			{
				Transform childTransform = levelObject.transform.GetChild(index);
				if (_IsChunkObject(childTransform.gameObject)) // 如果是区块对象.
				{
					ChunkObject chunkObject = childTransform.GetComponent<ChunkObject>();

					// Rotation is stored as the four raw quaternion parts x, y, z and w, not as
					// Euler angles, and every value is local to the level's transform.
					SceneChunkRefData sceneChunkRefData = new SceneChunkRefData
					{
						Name = childTransform.name,
						PositionX = childTransform.localPosition.x,
						PositionY = childTransform.localPosition.y,
						PositionZ = childTransform.localPosition.z,
						OrientationX = childTransform.localRotation.x,
						OrientationY = childTransform.localRotation.y,
						OrientationZ = childTransform.localRotation.z,
						OrientationW = childTransform.localRotation.w,
						Path = chunkObject.Path
					};

					sceneLevelData.Chunks.Add(sceneChunkRefData);
				}
			}

			// 保存场景关卡数据.
			string dataPath = Path.Combine(Path.Combine(Application.dataPath, "../VellaNo.Output/LevelSystem/"), levelObject.Path + ".bytes");
			// This uses the same output folder as chunk files, so a level Path of "x" becomes
			// <project>/VellaNo.Output/LevelSystem/x.bytes.
			FileInfo fileInfo = new FileInfo(dataPath);
			if (!Directory.Exists(fileInfo.DirectoryName))
			{
				Directory.CreateDirectory(fileInfo.DirectoryName);
			}
			// Delete first, since FileMode.CreateNew throws on an existing file.
			if (File.Exists(fileInfo.FullName))
			{
				File.Delete(fileInfo.FullName);
			}
			using (FileStream fileStream = new FileStream(dataPath, FileMode.CreateNew))
			{
				SceneLevelData.Serialize(fileStream, sceneLevelData);
				fileStream.Close();
			}

			return 0;
		}

		private static bool _IsChunkObject(GameObject gameObject)
		{
			return null != gameObject.GetComponent<ChunkObject>();
		}
	}
}
