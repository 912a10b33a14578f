/*
 * Converts a placed prefab to and from its saved form. ToData copies its name, Path, local
 * position and local rotation into SceneObjectData. Load instantiates the asset at Path as a child
 * of this object.
 */
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	public class PrefabObject : MonoBehaviour
	{
		public string Path;

		public SceneObjectData ToData()
		{
			return new SceneObjectData
			{
				Type = SceneObjectType.Prefab,
				Name = name,
				Path = Path,
				PositionX = transform.localPosition.x,
				PositionY = transform.localPosition.y,
				PositionZ = transform.localPosition.z,
				OrientationX = transform.localRotation.x,
				OrientationY = transform.localRotation.y,
				OrientationZ = transform.localRotation.z,
				OrientationW = transform.localRotation.w
			};
		}

		/// <summary>
		/// Instantiates the prefab at Path under this object.
		/// </summary>
		public void Load()
		{
			Instantiate(Resources.Load<GameObject>(Path), transform);
		}
	}
}
