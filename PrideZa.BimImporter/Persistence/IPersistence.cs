using System;
using System.Collections.Generic;
using System.IO;
using PrideZa.BimApi;

namespace PrideZa.BimImporter.Persistence
{
	/// <summary>
	/// One id the exported model gave an object: the id, the object's id among the objects of the BIM
	/// API, and the token that identifies it in the host application (null when it has none).
	/// </summary>
	public sealed class PersistedObject
	{
		public PersistedObject(int iomId, string objectId, IIdeaPersistenceToken token)
		{
			IomId = iomId;
			ObjectId = objectId;
			Token = token;
		}

		public int IomId { get; }

		public string ObjectId { get; }

		public IIdeaPersistenceToken Token { get; }
	}

	/// <summary>Where the ids the exported models give the objects are kept.</summary>
	public interface IPersistence
	{
		IEnumerable<PersistedObject> GetObjects();

		void Store(PersistedObject persisted);

		/// <summary>Raised when the kept ids were replaced, as by a load.</summary>
		event Action DataLoaded;
	}

	/// <summary>A persistence that reads and writes itself as text.</summary>
	public interface IFilePersistence : IPersistence
	{
		void Load(TextReader reader);

		void Save(TextWriter writer);
	}
}
