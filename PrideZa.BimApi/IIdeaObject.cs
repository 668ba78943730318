using PrideZa.BimApi.Results;

namespace PrideZa.BimApi
{
	/// <summary>An object a link hands to the BIM importer: its id, unique among the objects of its kind, and its name.</summary>
	public interface IIdeaObject
	{
		string Id { get; }

		string Name { get; }
	}

	/// <summary>
	/// What identifies an object of the host application across imports; the importer keeps it beside
	/// the id the object gets in the exported model.
	/// </summary>
	public interface IIdeaPersistenceToken
	{
	}

	/// <summary>An object the importer remembers across imports by its <see cref="Token"/>; null when it is not remembered.</summary>
	public interface IIdeaPersistentObject : IIdeaObject
	{
		IIdeaPersistenceToken Token { get; }
	}

	/// <summary>An object that welds, bolts and cuts can connect: a member, a plate, a folded plate.</summary>
	public interface IIdeaObjectConnectable : IIdeaPersistentObject
	{
	}

	/// <summary>An object that carries results.</summary>
	public interface IIdeaObjectWithResults : IIdeaObject
	{
		IEnumerable<IIdeaResult> GetResults();
	}
}
