using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace PrideZa.BimApiLink.Importers
{
	/// <summary>Creates the objects of one kind from the host's model.</summary>
	public interface IImporter<T>
		where T : IIdeaObject
	{
		/// <summary>The object the identifier names; null when the host has none.</summary>
		T Create(Identifier<T> identifier);
	}

	/// <summary>Gives the objects of the BIM API by their identifiers, each created once per import.</summary>
	public interface IBimApiImporter
	{
		T Get<T>(Identifier<T> identifier)
			where T : IIdeaObject;
	}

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

	/// <summary>An importer of the objects of one kind.</summary>
	public abstract class AbstractImporter<T> : BimLinkObject, IImporter<T>
		where T : IIdeaObject
	{
		public abstract T Create(Identifier<T> identifier);
	}

	/// <summary>An importer of objects the host numbers.</summary>
	public abstract class IntIdentifierImporter<T> : AbstractImporter<T>
		where T : IIdeaObject
	{
		public override T Create(Identifier<T> identifier) =>
			identifier is IntIdentifier<T> numbered
				? Create(numbered.Id)
				: throw new ArgumentException($"{GetType().Name} takes numbered identifiers, not '{identifier}'.", nameof(identifier));

		public abstract T Create(int id);
	}

	/// <summary>An importer of objects the host names by text.</summary>
	public abstract class StringIdentifierImporter<T> : AbstractImporter<T>
		where T : IIdeaObject
	{
		public override T Create(Identifier<T> identifier) =>
			Create(identifier is StringIdentifier<T> named ? named.Id : identifier.GetId()?.ToString() ?? identifier.GetStringId());

		public abstract T Create(string id);
	}
}
