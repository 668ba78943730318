using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;

namespace PrideZa.BimApiLink
{
	/// <summary>
	/// The base of the link's importers and other objects that need the objects the link creates: it
	/// gets them from the importer the link runs now (or the one it was given).
	/// </summary>
	public abstract class BimLinkObject
	{
		private static readonly AsyncLocal<IBimApiImporter> Current = new AsyncLocal<IBimApiImporter>();

		/// <summary>The importer this object uses; when not set, the one the running import uses.</summary>
		public IBimApiImporter BimApiImporter { get; set; }

		protected T Get<T>(Identifier<T> identifier)
			where T : IIdeaObject
		{
			IBimApiImporter importer = BimApiImporter ?? Current.Value
				?? throw new InvalidOperationException($"{GetType().Name} asks for {typeof(T).Name} '{identifier}' outside an import.");
			return importer.Get(identifier);
		}

		protected T Get<T>(int id)
			where T : IIdeaObject
			=> Get(new IntIdentifier<T>(id));

		protected T Get<T>(string id)
			where T : IIdeaObject
			=> Get(new StringIdentifier<T>(id));

		/// <summary>Makes <paramref name="importer"/> the one objects without their own use until the scope is disposed.</summary>
		internal static IDisposable Use(IBimApiImporter importer)
		{
			IBimApiImporter previous = Current.Value;
			Current.Value = importer;
			return new Restore(() => Current.Value = previous);
		}

		private sealed class Restore(Action restore) : IDisposable
		{
			public void Dispose() => restore();
		}
	}
}
