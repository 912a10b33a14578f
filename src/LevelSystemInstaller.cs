using System.IO;
using UnityEngine;
using VellaNo.Framework;

namespace VellaNo.Service.LevelSystem
{
	public sealed class LevelSystemInstaller : Installer
	{
		/// <summary>
		/// The folder the builders write; null while the service is not installed.
		/// </summary>
		public static string DataPath;

		public override void Install()
		{
			DataPath = Path.Combine(Application.dataPath, "../VellaNo.Output/LevelSystem/");
		}

		public override void Uninstall()
		{
			DataPath = null;
		}

		/// <summary>
		/// Opens the saved file of a level or chunk for reading.
		/// </summary>
		public static Stream Open(string path)
		{
			return File.OpenRead(DataPath + path + ".bytes");
		}
	}
}
