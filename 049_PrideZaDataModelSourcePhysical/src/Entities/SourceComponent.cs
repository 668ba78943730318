namespace PrideZa.DataModel.Source.Physical.Entities
{
	/// <summary>
	/// Abstract base class for all components that can be persisted in a <see cref="Physical"/> container.
	/// </summary>
	public abstract record SourceComponent : Entity, ISourceComponentIdentified
	{
		/// <inheritdoc />
		public int SourceId { get; init; }

		/// <inheritdoc />
		public string OriginalModelId { get; init; }
	}
}
