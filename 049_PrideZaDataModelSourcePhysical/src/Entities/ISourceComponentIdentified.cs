namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A component of the physical source model that carries its identity in the source application:
/// the number the source gave it and the id of the model it was read from.
/// </summary>
public interface ISourceComponentIdentified
{
	/// <summary>The component's number in the source model.</summary>
	int SourceId { get; }

	/// <summary>The id of the source model object the component was read from.</summary>
	string OriginalModelId { get; }
}
