using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.Plugin;

namespace PrideZa.BimApiLink.Importers
{
	/// <summary>
	/// Gives the objects through the registered importers, telling the hook of each; an object is
	/// created once until <see cref="Clear"/> starts the next import.
	/// </summary>
	internal sealed class BimApiImporter : IBimApiImporter
	{
		private readonly ImportersConfiguration _importers;
		private readonly IImporterHook _hook;
		private readonly IPluginLogger _logger;
		private readonly Dictionary<IIdentifier, IIdeaObject> _created = new Dictionary<IIdentifier, IIdeaObject>();

		public BimApiImporter(ImportersConfiguration importers, IImporterHook hook, IPluginLogger logger)
		{
			_importers = importers;
			_hook = hook;
			_logger = logger;
		}

		public T Get<T>(Identifier<T> identifier)
			where T : IIdeaObject
		{
			if (identifier == null)
			{
				throw new ArgumentNullException(nameof(identifier));
			}

			lock (_created)
			{
				if (_created.TryGetValue(identifier, out IIdeaObject known))
				{
					return (T)known;
				}
			}

			IImporter<T> importer = _importers.Find<T>()
				?? throw new InvalidOperationException($"The link registers no importer of {typeof(T).Name}.");
			_hook.EnterCreate(identifier);
			T created;
			using (BimLinkObject.Use(this))
			{
				created = importer.Create(identifier);
			}

			_hook.ExitCreate(identifier, created);
			if (created == null)
			{
				_logger.LogDebug($"{typeof(T).Name} '{identifier}' is not in the model");
			}

			lock (_created)
			{
				_created[identifier] = created;
			}

			return created;
		}

		/// <summary>Forgets the objects created, so the next import reads the host's model again.</summary>
		public void Clear()
		{
			lock (_created)
			{
				_created.Clear();
			}
		}
	}
}
