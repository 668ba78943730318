using PrideZa.DataModel.Serialization.Dto.CrossSections;

namespace PrideZa.DataModel.Serialization.Migrations;

/// <summary>Promotes <c>single-component-cross-section</c> v1 to v2.</summary>
/// <remarks>
/// v2 added <c>DefaultNameLengthScale</c> as an additive, optional member. v1 payloads omit it —
/// they could not have carried it — so it is left null here.
/// </remarks>
internal sealed class SingleComponentCrossSectionDtoV1ToV2Migration : IDtoMigration
{
    public string TypeId => "single-component-cross-section";

    public int FromVersion => 1;

    /// <summary>
    /// Expects a v1 record; the cast throws InvalidCastException for any other type. Every shared
    /// member is copied unchanged, so the result differs from the source only by the added
    /// DefaultNameLengthScale.
    /// </summary>
    public IVersionedDto Apply(IVersionedDto source, IDtoMigrationSet set)
    {
        var v1 = (SingleComponentCrossSectionDto_v1)source;
        return new SingleComponentCrossSectionDto_v2
        {
            Id = v1.Id,
            Shape = v1.Shape,
            Material = v1.Material,
            EnforcedCharacteristics = v1.EnforcedCharacteristics,
            LibraryReference = v1.LibraryReference,
            UserName = v1.UserName,
            CrossSectionRotation = v1.CrossSectionRotation,
            Origin = v1.Origin,
            DefaultNameLengthScale = null,
        };
    }
}
