using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Loading;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection;

/// <summary>
/// A connection of the connection model: its members, the operations that shape it and the loads on it.
/// </summary>
public record Connection : Entity
{
    public string Name { get; init; }

    public string Description { get; init; }

    [Aggregate]
    public EntityList<Geometry.Member> Members
    {
        get => GetRefList<Geometry.Member>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<Operation> Operations
    {
        get => GetRefList<Operation>();
        init => SetRefList(value);
    }

    [Aggregate]
    public EntityList<AnalysisLoadEffects> LoadEffects
    {
        get => GetRefList<AnalysisLoadEffects>();
        init => SetRefList(value);
    }

    public AnalysisType AnalysisType { get; init; }

    public DesignCode DesignCode { get; init; }
}
