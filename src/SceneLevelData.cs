/*
 * Defines the protobuf-net format of a level file: chunk size, grid counts and one
 * SceneChunkRefData per chunk. Each reference holds the chunk's name, local position, rotation and
 * the Path of its own chunk file, not the chunk's contents.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace VellaNo.Service.LevelSystem
{
	[ProtoContract]
	public class SceneLevelData
	{
		[ProtoMember(1)] public string Name;
		[ProtoMember(2)] public float ChunkWidth;
		[ProtoMember(3)] public float ChunkHeight;
		[ProtoMember(4)] public int ChunkColumns;
		[ProtoMember(5)] public int ChunkRows;
		[ProtoMember(6)] public List<SceneChunkRefData> Chunks = new List<SceneChunkRefData>();

		public static void Serialize(Stream stream, SceneLevelData data)
		{
			Serializer.Serialize(stream, data);
		}

		public static SceneLevelData Deserialize(Stream stream)
		{
			return Serializer.Deserialize<SceneLevelData>(stream);
		}
	}

	[ProtoContract]
	public class SceneChunkRefData
	{
		[ProtoMember(1)] public string Name;
		[ProtoMember(2)] public float PositionX;
		[ProtoMember(3)] public float PositionY;
		[ProtoMember(4)] public float PositionZ;
		[ProtoMember(5)] public float OrientationX;
		[ProtoMember(6)] public float OrientationY;
		[ProtoMember(7)] public float OrientationZ;
		[ProtoMember(8)] public float OrientationW;
		/// <summary>
		/// Path is tag 9 although it is declared last. Saved files identify each field by its
		/// ProtoMember number, not by field order, so existing numbers must not change.
		/// </summary>
		[ProtoMember(9)] public string Path;
	}
}
