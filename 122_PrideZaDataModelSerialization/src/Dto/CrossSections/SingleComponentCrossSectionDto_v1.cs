/*
 * Superseded version-1 record of a single-component cross-section, registered with isCurrent
 * false. The mapper shown works only on v2, and SingleComponentCrossSectionDtoV1ToV2Migration
 * copies this record's members into v2. Its member names and types must therefore still match the
 * data stored under v1.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Serialization.Dto;

namespace PrideZa.DataModel.Serialization.Dto.CrossSections;

internal sealed class SingleComponentCrossSectionDto_v1 : EntityDto
{
    public override string TypeId => "single-component-cross-section";

    public override int Version => 1;

    /// <summary>Recorded <c>Shape</c> reference.</summary>
    public Guid? Shape { get; set; }
    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
    /// <summary>Recorded <c>EnforcedCharacteristics</c> reference.</summary>
    public Guid? EnforcedCharacteristics { get; set; }
    /// <summary>Recorded <c>LibraryReference</c> nested value.</summary>
    public ValueDto LibraryReference { get; set; }
    public string UserName { get; set; }
    public double CrossSectionRotation { get; set; }
    public EntityOrigin Origin { get; set; }
}
