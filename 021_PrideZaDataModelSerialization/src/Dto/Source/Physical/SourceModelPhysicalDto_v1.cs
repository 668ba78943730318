/*
 * Top-level record of a physical source model, version 1. Besides app and project identifiers and
 * a NextSourceId value, it holds lookup tables that map integer keys to entity Guids. Each table
 * is a dictionary, so a key appears at most once in it.
 */
using System.ComponentModel.DataAnnotations;
using PrideZa.DataModel.Serialization;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical;

internal sealed class SourceModelPhysicalDto_v1 : EntityDto
{
    public override string TypeId => "source-model-physical";
    public override int Version => 1;

    public string SourceApp { get; set; }

    public string SourceProjectId { get; set; }

    public int NextSourceId { get; set; }

    public Dictionary<int, Guid> Members { get; set; }

    /// <summary>
    /// This is the one table keyed by Guid rather than by integer.
    /// </summary>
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
