/*
 * Defines the protobuf-net format of a chunk file: a name plus a list of SceneObjectData, each
 * holding a type tag, name, asset path, local position and rotation. Serialize and Deserialize
 * read or write a whole stream.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace VellaNo.Service.LevelSystem
{
	[ProtoContract]
	public class SceneChunkData
	{
		[ProtoMember(1)] public string Name;
		[ProtoMember(2)] public List<SceneObjectData> Objects = new List<SceneObjectData>();

		public static void Serialize(Stream stream, SceneChunkData data)
		{
			Serializer.Serialize(stream, data);
		}

		public static SceneChunkData Deserialize(Stream stream)
		{
			return Serializer.Deserialize<SceneChunkData>(stream);
		}
	}

	/// <summary>
	/// Saved files hold these as numbers (Prefab 0, LightModifier 1), so reordering them changes
	/// how existing files are read.
	/// </summary>
	public enum SceneObjectType
	{
		Prefab,
		LightModifier
	}

	[ProtoContract]
	public class SceneObjectData
	{
		[ProtoMember(1)] public SceneObjectType Type;
		[ProtoMember(2)] public string Name;
		[ProtoMember(3)] public string Path;
		[ProtoMember(4)] public float PositionX;
		[ProtoMember(5)] public float PositionY;
		[ProtoMember(6)] public float PositionZ;
		[ProtoMember(7)] public float OrientationX;
		[ProtoMember(8)] public float OrientationY;
		[ProtoMember(9)] public float OrientationZ;
		[ProtoMember(10)] public float OrientationW;
	}
}
