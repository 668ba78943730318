/*
 * Holds an analytical source model as ten int-keyed dictionaries, one per kind of item, each
 * marked [Aggregate] and read and written through the Entity base's GetRefDictionary and
 * SetRefDictionary accessors rather than backing fields.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.Analytical;

/// <summary>
/// An analytical model as received from the source application, each kind of item keyed by its
/// id in the source model.
/// </summary>
public record SourceModelAnalytical : Entity
{
    /// <summary>
    /// Element1D.StartNode, EndNode and ArcElement.NodeOnArc point at nodes through [Reference]
    /// properties.
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, Node> Nodes
    {
        get => GetRefDictionary<int, Node>();
        init => SetRefDictionary(value);
    }

    /// <summary>
    /// Typed as MaterialBase; Element2D.Material refers to these entries.
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, MaterialBase> Materials
    {
        get => GetRefDictionary<int, MaterialBase>();
        init => SetRefDictionary(value);
    }

    [Aggregate]
    public EntityDictionary<int, CrossSection> CrossSections
    {
        get => GetRefDictionary<int, CrossSection>();
        init => SetRefDictionary(value);
    }

    /// <summary>
    /// The value type is the abstract Element1D, so one dictionary holds both straight and arc
    /// elements.
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, Element1D> Elements1D
    {
        get => GetRefDictionary<int, Element1D>();
        init => SetRefDictionary(value);
    }

    [Aggregate]
    public EntityDictionary<int, Member1D> Members1D
    {
        get => GetRefDictionary<int, Member1D>();
        init => SetRefDictionary(value);
    }

    [Aggregate]
    public EntityDictionary<int, Element2D> Elements2D
    {
        get => GetRefDictionary<int, Element2D>();
        init => SetRefDictionary(value);
    }

    [Aggregate]
    public EntityDictionary<int, Member2D> Members2D
    {
        get => GetRefDictionary<int, Member2D>();
        init => SetRefDictionary(value);
    }

    /// <summary>
    /// LoadCase.LoadGroup refers to these groups.
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, LoadGroup> LoadGroups
    {
        get => GetRefDictionary<int, LoadGroup>();
        init => SetRefDictionary(value);
    }

    /// <summary>
    /// Each load case also carries its own point and surface loads as [Aggregate] lists.
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, LoadCase> LoadCases
    {
        get => GetRefDictionary<int, LoadCase>();
        init => SetRefDictionary(value);
    }

    /// <summary>
    /// Each combination's items refer to entries of LoadCases.
    /// </summary>
    [Aggregate]
    public EntityDictionary<int, LoadCombination> LoadCombinations
    {
        get => GetRefDictionary<int, LoadCombination>();
        init => SetRefDictionary(value);
    }
}
