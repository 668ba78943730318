using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace PrideZa.BimApiLink.BimApi
{
	/// <summary>
	/// An object a link's importer creates: its identifier is its token, and the identifier's text id is
	/// its id, so the importer finds the same object again by either.
	/// </summary>
	public abstract class AbstractIdeaObject<T> : IIdeaPersistentObject
		where T : IIdeaObject
	{
		protected AbstractIdeaObject(Identifier<T> identifier)
		{
			Identifier = identifier ?? throw new ArgumentNullException(nameof(identifier));
		}

		protected AbstractIdeaObject(int id)
			: this(new IntIdentifier<T>(id))
		{
		}

		protected AbstractIdeaObject(string id)
			: this(new StringIdentifier<T>(id))
		{
		}

		public Identifier<T> Identifier { get; }

		public virtual string Id => Identifier.GetStringId();

		public virtual string Name { get; set; }

		public IIdeaPersistenceToken Token => Identifier;

		public override string ToString() => $"{GetType().Name} {Id} '{Name}'";
	}
}
