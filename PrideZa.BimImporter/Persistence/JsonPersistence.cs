using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace PrideZa.BimImporter.Persistence
{
	/// <summary>The ids of the exported objects, kept in memory and read and written as JSON.</summary>
	public class JsonPersistence : IFilePersistence
	{
		private readonly object _gate = new object();
		private Dictionary<int, PersistedObject> _objects = new Dictionary<int, PersistedObject>();

		public event Action DataLoaded;

		public IEnumerable<PersistedObject> GetObjects()
		{
			lock (_gate)
			{
				return _objects.Values.OrderBy(o => o.IomId).ToList();
			}
		}

		/// <summary>An object stored again replaces what was stored under its id or for the same object.</summary>
		public void Store(PersistedObject persisted)
		{
			lock (_gate)
			{
				foreach (int iomId in _objects.Values.Where(o => o.ObjectId == persisted.ObjectId).Select(o => o.IomId).ToList())
				{
					_objects.Remove(iomId);
				}

				_objects[persisted.IomId] = persisted;
			}
		}

		/// <summary>Replaces what is kept with what the reader holds.</summary>
		public void Load(TextReader reader)
		{
			var loaded = new Dictionary<int, PersistedObject>();
			JsonNode root = JsonNode.Parse(reader.ReadToEnd());
			foreach (JsonNode item in root?["Objects"]?.AsArray() ?? new JsonArray())
			{
				var persisted = new PersistedObject(
					(int)item["IomId"],
					(string)item["ObjectId"],
					PersistenceTokenJson.Read(item["Token"]));
				loaded[persisted.IomId] = persisted;
			}

			lock (_gate)
			{
				_objects = loaded;
			}

			DataLoaded?.Invoke();
		}

		public void Save(TextWriter writer)
		{
			var objects = new JsonArray();
			foreach (PersistedObject persisted in GetObjects())
			{
				objects.Add(new JsonObject
				{
					["IomId"] = persisted.IomId,
					["ObjectId"] = persisted.ObjectId,
					["Token"] = PersistenceTokenJson.Write(persisted.Token),
				});
			}

			writer.Write(new JsonObject { ["Objects"] = objects }.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
