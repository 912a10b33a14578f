namespace VellaNo.Framework
{
	/// <summary>
	/// Installs a service and takes it down again.
	/// </summary>
	public abstract class Installer
	{
		public abstract void Install();

		public abstract void Uninstall();

		public virtual void Update(float deltaTime)
		{
		}
	}
}
