using PrideZa.BimApi;
using PrideZa.BimApiLink;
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
