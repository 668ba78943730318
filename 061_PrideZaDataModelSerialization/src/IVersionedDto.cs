namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// A serialized DTO: the type id it is stored under and the version of its layout.
	/// </summary>
	public interface IVersionedDto
	{
		string TypeId { get; }

		int Version { get; }
	}
}
