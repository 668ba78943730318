using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CI.Common.BlobStorage
{
	/// <summary>A store of named blobs (the files of a project).</summary>
	public interface IBlobStorage
	{
		/// <summary>True when a blob of that name is stored.</summary>
		bool Exist(string blobId);

		/// <summary>A stream reading the blob.</summary>
		/// <exception cref="FileNotFoundException">No blob of that name is stored.</exception>
		Stream Read(string blobId);

		/// <summary>Stores the whole content of <paramref name="content"/> under the name, replacing what was there.</summary>
		void Write(string blobId, Stream content);

		/// <summary>The names of the stored blobs.</summary>
		IEnumerable<string> GetEntries();
	}

	/// <summary>Hands out blob storages by name.</summary>
	public interface IBlobStorageProvider
	{
		IBlobStorage GetBlobStorage(string name);
	}

	/// <summary>
	/// Blobs kept as files of a folder; a blob's name is its path relative to the folder ('/' or '\' between
	/// folders). A name that leads out of the folder is refused.
	/// </summary>
	public class BlobStorageOnDisc : IBlobStorage
	{
		private readonly string root;

		public BlobStorageOnDisc(string directory)
		{
			root = Path.GetFullPath(directory);
			Directory.CreateDirectory(root);
		}

		public bool Exist(string blobId) => File.Exists(PathOf(blobId));

		public Stream Read(string blobId)
		{
			string path = PathOf(blobId);
			if (!File.Exists(path))
			{
				throw new FileNotFoundException($"Blob '{blobId}' is not stored.", path);
			}

			return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		public void Write(string blobId, Stream content)
		{
			string path = PathOf(blobId);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using var file = new FileStream(path, FileMode.Create, FileAccess.Write);
			content.CopyTo(file);
		}

		public IEnumerable<string> GetEntries()
			=> Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories)
				.Select(path => Path.GetRelativePath(root, path).Replace('\\', '/'))
				.OrderBy(name => name, StringComparer.Ordinal)
				.ToList();

		private string PathOf(string blobId)
		{
			string path = Path.GetFullPath(Path.Combine(root, blobId.Replace('\\', '/')));
			if (!path.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
			{
				throw new ArgumentException($"Blob name '{blobId}' leads out of the storage.", nameof(blobId));
			}

			return path;
		}
	}

	/// <summary>A provider holding one blob storage under one name.</summary>
	public class BlobStorageProviderSingle : IBlobStorageProvider
	{
		private readonly string name;
		private readonly IBlobStorage storage;

		public BlobStorageProviderSingle(string name, IBlobStorage storage)
		{
			this.name = name;
			this.storage = storage;
		}

		/// <exception cref="KeyNotFoundException">The provider holds no storage of that name.</exception>
		public IBlobStorage GetBlobStorage(string name)
			=> string.Equals(name, this.name, StringComparison.Ordinal)
				? storage
				: throw new KeyNotFoundException($"No blob storage '{name}'; this provider holds '{this.name}'.");
	}
}
