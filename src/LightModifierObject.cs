/*
 * Saves a light modifier as just its type and name, with no position or rotation.
 */
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	public class LightModifierObject : MonoBehaviour
	{
		public SceneObjectData ToData()
		{
			return new SceneObjectData
			{
				Type = SceneObjectType.LightModifier,
				Name = name
			};
		}
	}
}
