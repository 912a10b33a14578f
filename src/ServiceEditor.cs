namespace VellaNo.Framework
{
	/// <summary>
	/// Runs one installer in the editor, outside play mode.
	/// </summary>
	public sealed class ServiceEditor
	{
		private Installer installer;

		public void Start<T>() where T : Installer, new()
		{
			installer = new T();
			installer.Install();
		}

		public void Update(float deltaTime)
		{
			installer.Update(deltaTime);
		}

		public void OnDestroy()
		{
			installer.Uninstall();
			installer = null;
		}
	}
}
