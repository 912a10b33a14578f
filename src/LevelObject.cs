using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	public class LevelObject : MonoBehaviour
	{
		public string Path;
		public float ChunkWidth;
		public float ChunkHeight;
		public int ChunkColumns;
		public int ChunkRows;

		/// <summary>
		/// Counts the grid: a column per distinct local x and a row per distinct local y of the chunks.
		/// </summary>
		public void Refresh()
		{
			HashSet<float> columns = new HashSet<float>();
			HashSet<float> rows = new HashSet<float>();
			for (int index = 0; index < transform.childCount; ++index)
			{
				Transform childTransform = transform.GetChild(index);
				if (null != childTransform.GetComponent<ChunkObject>())
				{
					columns.Add(childTransform.localPosition.x);
					rows.Add(childTransform.localPosition.y);
				}
			}
			ChunkColumns = columns.Count;
			ChunkRows = rows.Count;
		}

		/// <summary>
		/// Recreates the saved chunks under this level, each loaded from its own file.
		/// </summary>
		public void Load()
		{
			using Stream stream = LevelSystemInstaller.Open(Path);
			SceneLevelData sceneLevelData = SceneLevelData.Deserialize(stream);
			ChunkWidth = sceneLevelData.ChunkWidth;
			ChunkHeight = sceneLevelData.ChunkHeight;
			ChunkColumns = sceneLevelData.ChunkColumns;
			ChunkRows = sceneLevelData.ChunkRows;
			foreach (SceneChunkRefData chunkRef in sceneLevelData.Chunks)
			{
				ChunkObject chunkObject = new GameObject(chunkRef.Name, typeof(ChunkObject)).GetComponent<ChunkObject>();
				chunkObject.transform.SetParent(transform);
				chunkObject.transform.localPosition = new Vector3(chunkRef.PositionX, chunkRef.PositionY, chunkRef.PositionZ);
				chunkObject.transform.localRotation = new Quaternion(chunkRef.OrientationX, chunkRef.OrientationY, chunkRef.OrientationZ, chunkRef.OrientationW);
				chunkObject.Path = chunkRef.Path;
				chunkObject.Load();
			}
		}
	}
}
