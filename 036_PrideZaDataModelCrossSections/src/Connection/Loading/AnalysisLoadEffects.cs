using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Connection.Loading;

/// <summary>
/// The load effects of a connection for one kind of analysis.
/// </summary>
public record AnalysisLoadEffects : Entity
{
    public AnalysisType AnalysisType { get; init; }

    [Aggregate]
    public EntityList<LoadEffect> Effects
    {
        get => GetRefList<LoadEffect>();
        init => SetRefList(value);
    }
}
