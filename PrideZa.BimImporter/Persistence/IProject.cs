using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using PrideZa.BimApi;
using PrideZa.BimImporter.Persistence;

namespace PrideZa.BimImporter
{
	/// <summary>The ids the exported models give the objects of the BIM API, kept across exports.</summary>
	public interface IProject
	{
		/// <summary>The id of the object, given the first time it is asked for and the same ever after.</summary>
		int GetIomId(IIdeaObject obj);

		/// <summary>The id of the object with this id in the BIM API.</summary>
		/// <exception cref="KeyNotFoundException">The object has no id yet.</exception>
		int GetIomId(string objectId);

		/// <summary>The token of the object that has this id.</summary>
		/// <exception cref="KeyNotFoundException">No object has this id, or it has no token.</exception>
		IIdeaPersistenceToken GetPersistenceToken(int iomId);
	}

	/// <summary>
	/// The ids of the exported objects over a persistence: an object keeps the id it once got (found by
	/// its id in the BIM API) and new objects get the next free one. It hands its ids to the hub and
	/// takes them back (<see cref="IBimIdMapAccess"/>).
	/// </summary>
	public class Project : IProject, IBimIdMapAccess
	{
		private readonly object _gate = new object();
		private readonly IPersistence _persistence;
		private Dictionary<string, PersistedObject> _byObjectId;
		private Dictionary<int, PersistedObject> _byIomId;

		public Project(IPersistence persistence)
		{
			_persistence = persistence;
			_persistence.DataLoaded += Reindex;
			Reindex();
		}

		public int GetIomId(IIdeaObject obj)
		{
			lock (_gate)
			{
				if (_byObjectId.TryGetValue(obj.Id, out PersistedObject known))
				{
					return known.IomId;
				}

				int next = _byIomId.Count == 0 ? 1 : _byIomId.Keys.Max() + 1;
				Add(new PersistedObject(next, obj.Id, (obj as IIdeaPersistentObject)?.Token));
				return next;
			}
		}

		public int GetIomId(string objectId)
		{
			lock (_gate)
			{
				return _byObjectId.TryGetValue(objectId, out PersistedObject known)
					? known.IomId
					: throw new KeyNotFoundException($"The object '{objectId}' has no id in the exported model.");
			}
		}

		public IIdeaPersistenceToken GetPersistenceToken(int iomId)
		{
			lock (_gate)
			{
				return _byIomId.TryGetValue(iomId, out PersistedObject known) && known.Token != null
					? known.Token
					: throw new KeyNotFoundException($"No object with a token has the id {iomId}.");
			}
		}

		/// <summary>Each id with its object's id and token, as one JSON text the link can take back.</summary>
		public IReadOnlyCollection<(int iomId, string stableToken)> ExportIdMap()
		{
			lock (_gate)
			{
				return _byIomId.Values
					.OrderBy(p => p.IomId)
					.Select(p => (p.IomId, new JsonObject
					{
						["ObjectId"] = p.ObjectId,
						["Token"] = PersistenceTokenJson.Write(p.Token),
					}.ToJsonString()))
					.ToList();
			}
		}

		/// <summary>Takes ids handed back; an id given here replaces what the project held for it or for its object.</summary>
		public void ImportIdMap(IEnumerable<(int iomId, string stableToken)> entries)
		{
			lock (_gate)
			{
				foreach (var (iomId, stableToken) in entries)
				{
					JsonNode node = JsonNode.Parse(stableToken);
					Add(new PersistedObject(iomId, (string)node["ObjectId"], PersistenceTokenJson.Read(node["Token"])));
				}
			}
		}

		private void Add(PersistedObject persisted)
		{
			if (_byIomId.TryGetValue(persisted.IomId, out PersistedObject taken) && taken.ObjectId != persisted.ObjectId)
			{
				_byObjectId.Remove(taken.ObjectId);
			}

			if (_byObjectId.TryGetValue(persisted.ObjectId, out PersistedObject previous))
			{
				_byIomId.Remove(previous.IomId);
			}

			_persistence.Store(persisted);
			_byObjectId[persisted.ObjectId] = persisted;
			_byIomId[persisted.IomId] = persisted;
		}

		private void Reindex()
		{
			lock (_gate)
			{
				var objects = _persistence.GetObjects().ToList();
				_byIomId = objects.ToDictionary(o => o.IomId);
				_byObjectId = new Dictionary<string, PersistedObject>();
				foreach (PersistedObject persisted in objects)
				{
					_byObjectId[persisted.ObjectId] = persisted;
				}
			}
		}
	}
}

namespace PrideZa.BimImporter.Persistence
{
	/// <summary>The folder a project keeps its data in is no longer where the host's model is.</summary>
	public class ProjectBackUpFolderChangedException : Exception
	{
		public ProjectBackUpFolderChangedException(string message)
			: base(message)
		{
		}
	}
}
