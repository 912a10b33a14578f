/*
 * Base for these inspectors. While one is enabled outside play mode, it runs a ServiceEditor
 * started with LevelSystemInstaller and ticks it on every editor update. It tears the service down
 * when the inspector is disabled or play mode starts.
 */
using VellaNo.Framework;
using UnityEditor;
using UnityEngine;

namespace VellaNo.Service.LevelSystem
{
	public abstract class ObjectEditor : Editor
	{
		private ServiceEditor serviceEditor;

		public void OnEnable()
		{
			// The null check stops a second start and a double subscription if OnEnable runs
			// again.
			if (null == serviceEditor && !EditorApplication.isPlayingOrWillChangePlaymode)
			{
				serviceEditor = new ServiceEditor();
				serviceEditor.Start<LevelSystemInstaller>();

				EditorApplication.update += _OnUpdate;
				EditorApplication.playmodeStateChanged += _OnPlaymodeStateChanged;
			}
		}

		public void OnDisable()
		{
			_Reset();
		}

		private void _OnUpdate()
		{
			if (null != serviceEditor)
			{
				serviceEditor.Update(Time.deltaTime);
			}
		}

		private void _OnPlaymodeStateChanged()
		{
			if (EditorApplication.isPlayingOrWillChangePlaymode)
			{
				_Reset();
			}
		}

		private void _Reset()
		{
			if (null != serviceEditor)
			{
				// Unsubscribing and then nulling the field lets _Reset run from both OnDisable and
				// a play-mode change without doing anything twice.
				EditorApplication.update -= _OnUpdate;
				EditorApplication.playmodeStateChanged -= _OnPlaymodeStateChanged;

				serviceEditor.OnDestroy();
				serviceEditor = null;
			}
		}
	}
}
