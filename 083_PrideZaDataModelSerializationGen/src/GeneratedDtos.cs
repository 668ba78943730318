/*
 * Lists every cross-section shape the serializer handles, in two parallel arrays plus one empty
 * array. The first array pairs each type key and version with the DTO record type for that
 * version. The second holds one entity mapper per shape, which converts between the domain shape
 * and that record. The third array, for value mappers, is empty. Both shape lists hold 64 entries,
 * sorted by key and in the same order, so entry n of one describes the same shape as entry n of
 * the other. For example, the fourth entry pairs "concrete-i-haunched", 1 and
 * ConcreteIHaunchedDto_v1 with ConcreteIHaunchedMapper, whose TypeId, Version and DtoType repeat
 * those values.
 */
namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// Holds no state. Every method builds and returns a new array on each call, so a caller may keep
/// the list it receives without another caller's use changing it. Each call costs one allocation
/// for the array and, in EntityMappers, one per mapper. Adding a shape means adding one line to
/// Registrations and one to EntityMappers, with the same key and version in both places.
/// </summary>
internal static class GeneratedDtos
{
    /// <summary>
    /// Each entry passes a type key, a version, the DTO type that carries that version, and true.
    /// Every entry here uses version 1 and true, and every DTO name ends in _v1 to match its
    /// version number. The key strings are written into saved models as they stand, including the
    /// "cross-sections-" prefix the welded steel keys carry and the other keys lack. Renaming a key
    /// therefore leaves models saved under the old name pointing at a key this list no longer
    /// contains.
    /// </summary>
    internal static global::System.Collections.Generic.IReadOnlyList<DtoTypeRegistration> Registrations()
    {
        // Entries follow the alphabetical order of the key strings, not the namespaces of the
        // DTOs. The DTOs for rolled doubles and the TI cut sit directly under Shapes, while the
        // other rolled shapes sit under Shapes.SteelRolled; the cold-formed and composed DTOs also
        // sit directly under Shapes. A new entry therefore needs its DTO's full namespace checked
        // rather than copied from the line above. Keys are unique in this list, and a second entry
        // with the same key and version would give two DTO types one name.
        return new DtoTypeRegistration[]
        {
            new("concrete-circular", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularDto_v1), true),
            new("concrete-circular-hollow", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteCircularHollowDto_v1), true),
            new("concrete-i", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIDto_v1), true),
            new("concrete-i-haunched", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteIHaunchedDto_v1), true),
            new("concrete-l", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLDto_v1), true),
            new("concrete-l-inverted", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteLInvertedDto_v1), true),
            new("concrete-oval", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteOvalDto_v1), true),
            new("concrete-rect-on-trapezoid-sheet", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteRectOnTrapezoidSheetDto_v1), true),
            new("concrete-rect-on-trapezoid-sheet-neg", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteRectOnTrapezoidSheetNegDto_v1), true),
            new("concrete-rectangle", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteRectangleDto_v1), true),
            new("concrete-rectangle-hollow", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteRectangleHollowDto_v1), true),
            new("concrete-s", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteSDto_v1), true),
            new("concrete-t", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTDto_v1), true),
            new("concrete-t-chamfer1", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTChamfer1Dto_v1), true),
            new("concrete-t-chamfer2", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTChamfer2Dto_v1), true),
            new("concrete-t-inverted", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTInvertedDto_v1), true),
            new("concrete-t1", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteT1Dto_v1), true),
            new("concrete-t2", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteT2Dto_v1), true),
            new("concrete-trapezoid", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrapezoidDto_v1), true),
            new("concrete-trev1", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev1Dto_v1), true),
            new("concrete-trev2", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTrev2Dto_v1), true),
            new("concrete-tt", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTTDto_v1), true),
            new("concrete-tt1", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteTT1Dto_v1), true),
            new("concrete-u", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteUDto_v1), true),
            new("concrete-z", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete.ConcreteZDto_v1), true),
            new("cross-sections-steel-welded-asym-i", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded.SteelWeldedAsymIDto_v1), true),
            new("cross-sections-steel-welded-box-delta", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDeltaDto_v1), true),
            new("cross-sections-steel-welded-box-flange", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlangeDto_v1), true),
            new("cross-sections-steel-welded-box-triangle", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded.SteelWeldedBoxTriangleDto_v1), true),
            new("cross-sections-steel-welded-box-web", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded.SteelWeldedBoxWebDto_v1), true),
            new("cross-sections-steel-welded-i", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded.SteelWeldedIDto_v1), true),
            new("cross-sections-steel-welded-t", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelWelded.SteelWeldedTDto_v1), true),
            new("general-cold-formed", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralColdFormedDto_v1), true),
            new("general-region", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.GeneralRegionDto_v1), true),
            new("steel-cold-formed-c", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCDto_v1), true),
            new("steel-cold-formed-circular-hollow", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCircularHollowDto_v1), true),
            new("steel-cold-formed-cp", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedCpDto_v1), true),
            new("steel-cold-formed-double-c", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCDto_v1), true),
            new("steel-cold-formed-double-cp", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedDoubleCpDto_v1), true),
            new("steel-cold-formed-l", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedLDto_v1), true),
            new("steel-cold-formed-lgen", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedLgenDto_v1), true),
            new("steel-cold-formed-omega", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedOmegaDto_v1), true),
            new("steel-cold-formed-reg-polygon", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedRegPolygonDto_v1), true),
            new("steel-cold-formed-rhs", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedRhsDto_v1), true),
            new("steel-cold-formed-sigma", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedSigmaDto_v1), true),
            new("steel-cold-formed-u", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedUDto_v1), true),
            new("steel-cold-formed-z", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedZDto_v1), true),
            new("steel-cold-formed-zed", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedZedDto_v1), true),
            new("steel-composed-box-2i", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2IDto_v1), true),
            new("steel-composed-box-2l", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2LDto_v1), true),
            new("steel-composed-box-2u", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox2UDto_v1), true),
            new("steel-composed-box-4l", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelComposedBox4LDto_v1), true),
            new("steel-rolled-angle", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledAngleDto_v1), true),
            new("steel-rolled-channel", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledChannelDto_v1), true),
            new("steel-rolled-circular-hollow-section", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSectionDto_v1), true),
            new("steel-rolled-circular-section", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledCircularSectionDto_v1), true),
            new("steel-rolled-double-i", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleIDto_v1), true),
            new("steel-rolled-double-l", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleLDto_v1), true),
            new("steel-rolled-double-u", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledDoubleUDto_v1), true),
            new("steel-rolled-i", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledIDto_v1), true),
            new("steel-rolled-rectangle", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledRectangleDto_v1), true),
            new("steel-rolled-rectangular-hollow-section", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledRectangularHollowSectionDto_v1), true),
            new("steel-rolled-t", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled.SteelRolledTDto_v1), true),
            new("steel-rolled-ti-cut", 1, typeof(PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolledTICutDto_v1), true),
        };
    }

    /// <summary>
    /// Returns one new instance of each shape's mapper, in the same order as Registrations, so the
    /// 64 mappers line up one-to-one with the 64 registrations. The mapper classes shown in this
    /// program declare no fields, so creating fresh instances on every call shares no state between
    /// callers.
    /// </summary>
    internal static global::System.Collections.Generic.IReadOnlyList<IEntityDtoMapper> EntityMappers()
    {
        return new IEntityDtoMapper[]
        {
            new ConcreteCircularMapper(),
            new ConcreteCircularHollowMapper(),
            new ConcreteIMapper(),
            new ConcreteIHaunchedMapper(),
            new ConcreteLMapper(),
            new ConcreteLInvertedMapper(),
            new ConcreteOvalMapper(),
            new ConcreteRectOnTrapezoidSheetMapper(),
            new ConcreteRectOnTrapezoidSheetNegMapper(),
            new ConcreteRectangleMapper(),
            new ConcreteRectangleHollowMapper(),
            new ConcreteSMapper(),
            new ConcreteTMapper(),
            new ConcreteTChamfer1Mapper(),
            new ConcreteTChamfer2Mapper(),
            new ConcreteTInvertedMapper(),
            new ConcreteT1Mapper(),
            new ConcreteT2Mapper(),
            new ConcreteTrapezoidMapper(),
            new ConcreteTrev1Mapper(),
            new ConcreteTrev2Mapper(),
            new ConcreteTTMapper(),
            new ConcreteTT1Mapper(),
            new ConcreteUMapper(),
            new ConcreteZMapper(),
            new SteelWeldedAsymIMapper(),
            new SteelWeldedBoxDeltaMapper(),
            new SteelWeldedBoxFlangeMapper(),
            new SteelWeldedBoxTriangleMapper(),
            new SteelWeldedBoxWebMapper(),
            new SteelWeldedIMapper(),
            new SteelWeldedTMapper(),
            new GeneralColdFormedMapper(),
            new GeneralRegionMapper(),
            new SteelColdFormedCMapper(),
            new SteelColdFormedCircularHollowMapper(),
            new SteelColdFormedCpMapper(),
            new SteelColdFormedDoubleCMapper(),
            new SteelColdFormedDoubleCpMapper(),
            new SteelColdFormedLMapper(),
            new SteelColdFormedLgenMapper(),
            new SteelColdFormedOmegaMapper(),
            new SteelColdFormedRegPolygonMapper(),
            new SteelColdFormedRhsMapper(),
            new SteelColdFormedSigmaMapper(),
            new SteelColdFormedUMapper(),
            new SteelColdFormedZMapper(),
            new SteelColdFormedZedMapper(),
            new SteelComposedBox2IMapper(),
            new SteelComposedBox2LMapper(),
            new SteelComposedBox2UMapper(),
            new SteelComposedBox4LMapper(),
            new SteelRolledAngleMapper(),
            new SteelRolledChannelMapper(),
            new SteelRolledCircularHollowSectionMapper(),
            new SteelRolledCircularSectionMapper(),
            new SteelRolledDoubleIMapper(),
            new SteelRolledDoubleLMapper(),
            new SteelRolledDoubleUMapper(),
            new SteelRolledIMapper(),
            new SteelRolledRectangleMapper(),
            new SteelRolledRectangularHollowSectionMapper(),
            new SteelRolledTMapper(),
            new SteelRolledTICutMapper(),
        };
    }

    /// <summary>
    /// No shape in this list has a value mapper. The method returns an empty array rather than
    /// null, so callers can enumerate the result, with Count 0, without a null check.
    /// </summary>
    internal static global::System.Collections.Generic.IReadOnlyList<IValueDtoMapper> ValueMappers()
    {
        return new IValueDtoMapper[]
        {
        };
    }
}
