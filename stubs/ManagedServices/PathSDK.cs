// Stand-in for the host's PathSDK service (the host program's folder layout), with only the members the parts call.
using System;
using System.IO;

namespace ManagedServices
{
	/// <summary>
	/// The host's well-known folders. The root is the host stand-in's own folder (the application base), unless the
	/// environment variable HOST_ROOT names another folder. The UI write folder is "UI" below the root and is created
	/// on demand.
	/// </summary>
	public static class PathSDK
	{
		/// <summary>Environment variable that points the host root elsewhere.</summary>
		public const string RootVariable = "HOST_ROOT";

		public enum DirectoryID
		{
			MaxRoot,
		}

		public static string GetDirectoryPath(DirectoryID id)
		{
			switch (id)
			{
				case DirectoryID.MaxRoot:
					string root = Environment.GetEnvironmentVariable(RootVariable);
					return Path.GetFullPath(string.IsNullOrEmpty(root) ? AppDomain.CurrentDomain.BaseDirectory : root);
				default:
					throw new ArgumentOutOfRangeException("id");
			}
		}

		public static string GetUiWritePath()
		{
			string path = Path.Combine(GetDirectoryPath(DirectoryID.MaxRoot), "UI");
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
