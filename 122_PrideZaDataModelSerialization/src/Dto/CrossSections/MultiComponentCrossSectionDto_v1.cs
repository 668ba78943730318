/*
 * Version-1 record of a cross-section built from several parts. Parts and EnforcedCharacteristics
 * hold entity Guids that the mapper resolves. StressPoints and LibraryReference hold nested value
 * records captured through the context.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Serialization.Dto;

namespace PrideZa.DataModel.Serialization.Dto.CrossSections;

internal sealed class MultiComponentCrossSectionDto_v1 : EntityDto
{
    public override string TypeId => "multi-component-cross-section";

    public override int Version => 1;

    /// <summary>Recorded <c>Parts</c> references, in encounter order.</summary>
    public List<Guid> Parts { get; set; }
    /// <summary>Recorded <c>StressPoints</c> collection.</summary>
    public List<ValueDto> StressPoints { get; set; }
    /// <summary>Recorded <c>EnforcedCharacteristics</c> reference.</summary>
    public Guid? EnforcedCharacteristics { get; set; }
    /// <summary>Recorded <c>LibraryReference</c> nested value.</summary>
    public ValueDto LibraryReference { get; set; }
    public string UserName { get; set; }
    public double CrossSectionRotation { get; set; }
    /// <summary>
    /// Stored as the domain EntityOrigin type directly, with no conversion in either direction.
    /// </summary>
    public EntityOrigin Origin { get; set; }
}
