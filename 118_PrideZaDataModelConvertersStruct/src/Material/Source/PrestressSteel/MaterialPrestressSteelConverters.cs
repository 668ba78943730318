/*
 * Prestressing steels of EN, AUS and USA. The source model has one prestressing-steel material
 * (MaterialPrestressSteelEN, after the code its fields follow): the steels of every code become it,
 * their own type, production and relaxation kinds mapped onto its kinds. The common base copies the
 * geometry, the characteristic values and the diagram.
 */
using CI.DataModel;
using CI.StructModel.Libraries.Material;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using Aus = CI.StructModel.Libraries.Material.AUS;
using Aci = CI.StructModel.Libraries.Material.American;
using En = CI.StructModel.Libraries.Material.ECEN;
using Tgt = PrideZa.DataModel.Source.Materials.PrestressSteel;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.PrestressSteel;

/// <summary>
/// The steel of every code converts to the one MaterialPrestressSteelEN record, so TSource is the
/// only type parameter. Subclasses fill the classification kinds, and this base adds the shared
/// geometry, characteristic values and diagram type.
/// </summary>
public abstract class MaterialPrestressSteelSourceConverter<TSource> : SmMaterialConverter<TSource, Tgt.MaterialPrestressSteelEN>
    where TSource : MatPrestressSteel
{
    /// <summary>
    /// The same reinforcement diagram-type converter maps the diagram kind for every code.
    /// </summary>
    private readonly ReinforcementDiagramTypeConverter _diagramTypeConverter;

    protected MaterialPrestressSteelSourceConverter(ReinforcementDiagramTypeConverter diagramTypeConverter, IMaterialConverterLogger logger) : base(logger)
    {
        _diagramTypeConverter = diagramTypeConverter;
    }

    /// <summary>
    /// Must return a fresh record holding the code-specific kinds. Fields that CodeValues sets
    /// afterwards are replaced, so they need not be filled here.
    /// </summary>
    protected abstract Tgt.MaterialPrestressSteelEN PrestressValues(TSource source);

    /// <summary>
    /// Sealed so the shared values are applied last and in one place. The wire count, both
    /// diameters, area, Fpk, Fp01k, Epsuk and the converted diagram type replace anything
    /// PrestressValues set for them.
    /// </summary>
    protected sealed override Tgt.MaterialPrestressSteelEN CodeValues(IConverterContext<IModelItem, Entity> ctx, TSource source) =>
        PrestressValues(source) with
        {
            NumberOfWires = source.NumberOfWires,
            Diameter = source.Diameter,
            Area = source.Area,
            EquivalentDiameter = source.EquivalentDiameter,
            Fpk = source.Fpk,
            Fp01k = source.Fp01k,
            Epsuk = source.Epsuk,
            DiagramType = _diagramTypeConverter.Convert(source.DiagramType),
        };
}

/// <summary>
/// Each of the five EN kind enumerations goes through its own injected converter, and the EN-only
/// strengths are copied directly.
/// </summary>
public class MaterialPrestressSteelENConverter(
    ReinforcementDiagramTypeConverter diagramTypeConverter,
    PrestressSteelTypeConverter typeConverter,
    SurfaceCharacteristicTypeConverter surfaceConverter,
    ProductionTypeConverter productionConverter,
    RelaxationTableTypeConverter relaxationTableConverter,
    RelaxationClassTypeConverter relaxationClassConverter,
    IMaterialConverterLogger logger) : MaterialPrestressSteelSourceConverter<En.MatPrestressSteelECEN>(diagramTypeConverter, logger)
{
    /// <summary>
    /// Fm, Fp01, Agt, Fr and CalculateDependentValues are set only by this converter. The AUS and
    /// USA converters leave them at the target record's defaults.
    /// </summary>
    protected override Tgt.MaterialPrestressSteelEN PrestressValues(En.MatPrestressSteelECEN source) => new Tgt.MaterialPrestressSteelEN
    {
        CalculateDependentValues = source.CalculateDependentValues,
        Fm = source.Fm,
        Fp01 = source.Fp01,
        Agt = source.Agt,
        Fr = source.Fr,
        Type = typeConverter.Convert(source.Type),
        SurfaceCharacteristic = surfaceConverter.Convert(source.SurfaceCharacteristic),
        Production = productionConverter.Convert(source.Production),
        RelaxationTableType = relaxationTableConverter.Convert(source.RelaxationTableType),
        RelaxationClass = relaxationClassConverter.Convert(source.RelaxationClass),
    };
}

/// <summary>AS/NZS 4672 steels are plain.</summary>
public class MaterialPrestressSteelAUSConverter(
    ReinforcementDiagramTypeConverter diagramTypeConverter,
    PrestressSteelTypeAUSConverter typeConverter,
    ProductionTypeAUSConverter productionConverter,
    RelaxationClassTypeAUSConverter relaxationClassConverter,
    RelaxationTableTypeAUSConverter relaxationTableConverter,
    IMaterialConverterLogger logger) : MaterialPrestressSteelSourceConverter<Aus.MatPrestressSteelAUS>(diagramTypeConverter, logger)
{
    /// <summary>
    /// SurfaceCharacteristic is fixed to Plain whatever the source holds, so this code takes no
    /// surface converter. The AUS-specific converters map type, production and both relaxation
    /// kinds onto the EN kinds.
    /// </summary>
    protected override Tgt.MaterialPrestressSteelEN PrestressValues(Aus.MatPrestressSteelAUS source) => new Tgt.MaterialPrestressSteelEN
    {
        Type = typeConverter.Convert(source.Type),
        SurfaceCharacteristic = Tgt.SurfaceCharacteristicType.Plain,
        Production = productionConverter.Convert(source.Production),
        RelaxationClass = relaxationClassConverter.Convert(source.RelaxationClass),
        RelaxationTableType = relaxationTableConverter.Convert(source.RelaxationTableType),
    };
}

/// <summary>
/// Unlike AUS, the ACI converter takes a surface-characteristic converter, so the surface comes
/// from the source.
/// </summary>
public class MaterialPrestressSteelUSAConverter(
    ReinforcementDiagramTypeConverter diagramTypeConverter,
    PrestressSteelTypeACIConverter typeConverter,
    SurfaceCharacteristicTypeACIConverter surfaceConverter,
    ProductionTypeACIConverter productionConverter,
    RelaxationTableTypeACIConverter relaxationTableConverter,
    RelaxationClassTypeACIConverter relaxationClassConverter,
    IMaterialConverterLogger logger) : MaterialPrestressSteelSourceConverter<Aci.MatPrestressSteelACI>(diagramTypeConverter, logger)
{
    /// <summary>
    /// Sets the same five kinds as EN, but through the ACI converters; the EN-only strengths stay
    /// at their defaults.
    /// </summary>
    protected override Tgt.MaterialPrestressSteelEN PrestressValues(Aci.MatPrestressSteelACI source) => new Tgt.MaterialPrestressSteelEN
    {
        Type = typeConverter.Convert(source.Type),
        SurfaceCharacteristic = surfaceConverter.Convert(source.SurfaceCharacteristic),
        Production = productionConverter.Convert(source.Production),
        RelaxationTableType = relaxationTableConverter.Convert(source.RelaxationTableType),
        RelaxationClass = relaxationClassConverter.Convert(source.RelaxationClass),
    };
}
