/*
 * Version 2 of the physical source model record, sharing the type id of version 1. The layouts
 * differ only by the added IsDerivedFromAnalytical flag. The Version value tells the two layouts
 * apart.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Serialization;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical;

internal sealed class SourceModelPhysicalDto_v2 : EntityDto
{
    public override string TypeId => "source-model-physical";
    public override int Version => 2;

    public string SourceApp { get; set; }

    public string SourceProjectId { get; set; }

    public int NextSourceId { get; set; }

    /// <summary>
    /// Present only in version 2; a version 1 record has no such member.
    /// </summary>
    public bool IsDerivedFromAnalytical { get; set; }

    public Dictionary<int, Guid> Members { get; set; }

    public Dictionary<Guid, Guid> ManufacturingComponents { get; set; }

    public Dictionary<int, Guid> CrossSections { get; set; }

    public Dictionary<int, Guid> SteelMaterials { get; set; }

    public Dictionary<int, Guid> ConcreteMaterials { get; set; }

    public Dictionary<int, Guid> ReinforcementMaterials { get; set; }

    public Dictionary<int, Guid> WeldingMaterials { get; set; }

    public Dictionary<int, Guid> BoltGrades { get; set; }

    public Dictionary<int, Guid> BoltAssemblies { get; set; }

    public Dictionary<int, Guid> HeadedStudGrades { get; set; }

    public Dictionary<int, Guid> Pins { get; set; }

    public Dictionary<int, Guid> ConnectionPoints { get; set; }
}
