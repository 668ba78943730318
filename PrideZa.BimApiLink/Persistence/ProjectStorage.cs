using PrideZa.BimImporter.Persistence;

namespace PrideZa.BimApiLink.Persistence
{
	/// <summary>Reads the ids the project kept.</summary>
	public interface IProjectStorageReader
	{
		void Load();
	}

	/// <summary>Reads and keeps the ids of the project's exported objects.</summary>
	public interface IProjectStorage : IProjectStorageReader
	{
		void Save();
	}

	/// <summary>The ids of a project in a file of its folder.</summary>
	public class FileProjectStorage : IProjectStorage
	{
		/// <summary>The file in the project folder the ids are kept in.</summary>
		public const string FileName = "bimapi-data.json";

		private readonly IFilePersistence _persistence;

		public FileProjectStorage(IFilePersistence persistence, string path)
		{
			_persistence = persistence;
			Path = path;
		}

		public string Path { get; }

		/// <summary>A missing file leaves the persistence as it is.</summary>
		public void Load()
		{
			if (!File.Exists(Path))
			{
				return;
			}

			using var reader = new StreamReader(Path);
			_persistence.Load(reader);
		}

		/// <summary>Rewrites the whole file, creating the project folder when needed.</summary>
		public void Save()
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
			using var writer = new StreamWriter(Path, append: false);
			_persistence.Save(writer);
		}
	}

	/// <summary>A project that lives only as long as the link: nothing is read or kept.</summary>
	public class InMemoryProjectStorage : IProjectStorage
	{
		public void Load()
		{
		}

		public void Save()
		{
		}
	}

	/// <summary>Makes the storage of a project folder.</summary>
	public class ProjectStorageFactory
	{
		public IProjectStorage CreateStorage(IFilePersistence persistence, string projectFolder) =>
			new FileProjectStorage(persistence, System.IO.Path.Combine(projectFolder, FileProjectStorage.FileName));

		public IProjectStorageReader CreateStorageReader(IFilePersistence persistence, string projectFolder) =>
			CreateStorage(persistence, projectFolder);
	}
}
