// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Source.Analytical;

namespace PrideZa.DataModel.Serialization.Dto.Source.Analytical;

/// <summary>
/// References to other entities are held as Guids: a single reference as a nullable Guid?, and
/// several as a List&lt;Guid&gt;, such as LoadsInPoint and LoadsOnSurface, which stay null until
/// set.
/// </summary>
internal sealed class LoadCaseDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-load-case";

    public override int Version => 1;

    public string SourceIdToken { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public LoadCaseType LoadCaseType { get; set; }
    public LoadCaseSubType LoadCaseSubType { get; set; }
    public VariableType Variable { get; set; }
    /// <summary>Recorded <c>LoadGroup</c> reference.</summary>
    public Guid? LoadGroup { get; set; }
    public List<Guid> LoadsInPoint { get; set; }
    public List<Guid> LoadsOnSurface { get; set; }
}

internal sealed class LoadCombiItemDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-load-combi-item";

    public override int Version => 1;

    /// <summary>Recorded <c>LoadCase</c> reference.</summary>
    public Guid? LoadCase { get; set; }
    /// <summary>
    /// Coeff is a double stored beside the LoadCase reference, and the DTO puts no range on it.
    /// </summary>
    public double Coeff { get; set; }
}

internal sealed class LoadCombinationDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-load-combination";

    public override int Version => 1;

    public string SourceIdToken { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// TypeOfCombination and CalculationType are named differently from their enum types,
    /// LoadCombinationType and LoadCombinationCalcType. Items holds Guids in list order.
    /// </summary>
    public LoadCombinationType TypeOfCombination { get; set; }
    public LoadCombinationCalcType CalculationType { get; set; }
    public List<Guid> Items { get; set; }
}

internal sealed class LoadGroupDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-load-group";

    public override int Version => 1;

    public string Name { get; set; }
    public LoadGroupType GroupType { get; set; }
    public LoadGroupRelation Relation { get; set; }
}

internal sealed class LoadInPointDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-load-in-point";

    public override int Version => 1;

    public string Name { get; set; }
    /// <summary>
    /// Position is a nested ValueDto and CoordSystem an enum. The six doubles after them are plain
    /// values, and the DTO keeps no unit with them.
    /// </summary>
    public ValueDto Position { get; set; }
    public LoadCoordSystem CoordSystem { get; set; }
    public double Fx { get; set; }
    public double Fy { get; set; }
    public double Fz { get; set; }
    public double Mx { get; set; }
    public double My { get; set; }
    public double Mz { get; set; }
}

internal sealed class LoadOnSurfaceDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-load-on-surface";

    public override int Version => 1;

    public string Name { get; set; }
    /// <summary>
    /// Holds a Region value where LoadInPointDto_v1 has a Position. It has three double components,
    /// Fx, Fy and Fz, against six there.
    /// </summary>
    public ValueDto Region { get; set; }
    public LoadCoordSystem CoordSystem { get; set; }
    public double Fx { get; set; }
    public double Fy { get; set; }
    public double Fz { get; set; }
}

internal sealed class SourceModelAnalyticalDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-source-model-analytical";

    public override int Version => 1;

    /// <summary>
    /// Each collection is a Dictionary from an int key to a Guid, so each key maps to exactly one
    /// Guid and duplicate keys cannot be held. Each dictionary is null until set.
    /// </summary>
    public Dictionary<int, Guid> Nodes { get; set; }
    public Dictionary<int, Guid> Materials { get; set; }
    public Dictionary<int, Guid> CrossSections { get; set; }
    public Dictionary<int, Guid> Elements1D { get; set; }
    public Dictionary<int, Guid> Members1D { get; set; }
    public Dictionary<int, Guid> Elements2D { get; set; }
    public Dictionary<int, Guid> Members2D { get; set; }
    public Dictionary<int, Guid> LoadGroups { get; set; }
    public Dictionary<int, Guid> LoadCases { get; set; }
    public Dictionary<int, Guid> LoadCombinations { get; set; }
}
