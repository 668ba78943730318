namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// Base for the versioned DTO of a value: a domain object without identity, embedded in its owner's DTO.
	/// </summary>
	public abstract class ValueDto : IVersionedDto
	{
		/// <summary>Per-type DTO identity.</summary>
		public abstract string TypeId { get; }

		/// <summary>Version of the DTO class.</summary>
		public abstract int Version { get; }
	}
}
