using CI.Common.BlobStorage;

namespace PrideZa.ConnectionChecks.ConnectionPlugIn.Service
{
	/// <summary>
	/// The module that calculates a project without a user interface: it works in the project's folder, on a
	/// port of its own on this machine, and reads the project's blobs through its storage provider.
	/// </summary>
	public class ConModuleHiddenCalc
	{
		public ConModuleHiddenCalc(string workingDirectory, int port, IBlobStorageProvider blobStorageProvider)
		{
			WorkingDirectory = workingDirectory;
			Port = port;
			BlobStorageProvider = blobStorageProvider;
		}

		public string WorkingDirectory { get; }

		/// <summary>The port on 127.0.0.1 the module serves on.</summary>
		public int Port { get; }

		public IBlobStorageProvider BlobStorageProvider { get; }
	}
}
