using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// An operation of a connection design with where it came from and how the user changed it.
/// </summary>
public record ConnectionDesignOperation : Entity
{
    [Aggregate]
    public Operation? Operation
    {
        get => GetRefNullable<Operation>();
        init => SetRef(value);
    }

    public int SourceId { get; init; }

    public string? OriginalModelId { get; init; }

    public bool IsUserEdited { get; init; }

    public bool IsUserAdded { get; init; }

    public string? BaselineSignature { get; init; }

    /// <summary>
    /// True when the operation was made by the conversion rather than taken from the source.
    /// </summary>
    public bool IsGenerated { get; init; }
}
