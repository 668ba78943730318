/*
 * Current version-2 record of a single-component cross-section, used by
 * SingleComponentCrossSectionMapper. It has the same members as v1 plus one optional member at the
 * end.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Serialization.Dto;

namespace PrideZa.DataModel.Serialization.Dto.CrossSections;

internal sealed class SingleComponentCrossSectionDto_v2 : EntityDto
{
    public override string TypeId => "single-component-cross-section";

    public override int Version => 2;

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
    /// <summary>
    /// Null means no value. v1 records migrated forward always get null here, and the mapper passes
    /// this value through unchanged.
    /// </summary>
    public double? DefaultNameLengthScale { get; set; }
}
