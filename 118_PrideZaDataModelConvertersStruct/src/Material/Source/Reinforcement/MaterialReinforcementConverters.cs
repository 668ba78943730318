/*
 * Reinforcement steels of the codes the structural model has them for (EN, AUS, USA). The common
 * base converts the bar surface.
 */
using System.Linq;
using CI.DataModel;
using CI.StructModel.Libraries.Material;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using Aus = CI.StructModel.Libraries.Material.AUS;
using Aci = CI.StructModel.Libraries.Material.American;
using En = CI.StructModel.Libraries.Material.ECEN;
using Geo2D = PrideZa.DataModel.Common.Geometry2D;
using Tgt = PrideZa.DataModel.Source.Materials.Reinforcement;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.Reinforcement;

/// <summary>
/// Shared base for the reinforcement converters: a subclass builds the code's record and this class
/// adds the converted bar surface. TSource must be a reference type that implements
/// IMatReinforcement, which exposes BarSurface.
/// </summary>
public abstract class MaterialReinforcementSourceConverter<TSource, TTarget> : SmMaterialConverter<TSource, TTarget>
    where TSource : class, IMatReinforcement
    where TTarget : Tgt.MaterialReinforcement
{
    /// <summary>
    /// Converts the bar surface of every code; each subclass passes it in through its
    /// base-constructor call.
    /// </summary>
    private readonly ReinfBarSurfaceConverter _barSurfaceConverter;

    protected MaterialReinforcementSourceConverter(ReinfBarSurfaceConverter barSurfaceConverter, IMaterialConverterLogger logger) : base(logger)
    {
        // Holds the converter for CodeValues to use.
        _barSurfaceConverter = barSurfaceConverter;
    }

    /// <summary>
    /// Must return a fresh record of the code's values. BarSurface is set afterwards by CodeValues,
    /// so any value set here is replaced.
    /// </summary>
    protected abstract TTarget ReinforcementValues(TSource source);

    /// <summary>
    /// Sealed so BarSurface is always applied after ReinforcementValues, making this the only place
    /// it takes effect.
    /// </summary>
    protected sealed override TTarget CodeValues(IConverterContext<IModelItem, Entity> ctx, TSource source) =>
        ReinforcementValues(source) with { BarSurface = _barSurfaceConverter.Convert(source.BarSurface) };
}

/// <summary>
/// Type, fabrication, class and diagram type each go through their own converter, while the
/// strengths, Epsuk and the ftk/fyk ratio are copied as they are.
/// </summary>
public class MaterialReinforcementENConverter(
    ReinforcementDiagramTypeConverter diagramTypeConverter,
    ReinforcementTypeConverter typeConverter,
    FabricationConverter fabricationConverter,
    ReinfClassConverter classConverter,
    ReinfBarSurfaceConverter barSurfaceConverter,
    IMaterialConverterLogger logger) : MaterialReinforcementSourceConverter<En.MatReinforcementECEN, Tgt.MaterialReinforcementEN>(barSurfaceConverter, logger)
{
    /// <summary>A user diagram keeps its points in order (strain as X, stress as Y).</summary>
    protected override Tgt.MaterialReinforcementEN ReinforcementValues(En.MatReinforcementECEN source) => new Tgt.MaterialReinforcementEN
    {
        Type = typeConverter.Convert(source.Type),
        Fabrication = fabricationConverter.Convert(source.Fabrication),
        Class = classConverter.Convert(source.Class),
        Epsuk = source.Epsuk,
        CoeffFtkByFyk = source.CoeffFtkByFyk,
        Ftk = source.Ftk,
        Fyk = source.Fyk,
        DiagramType = diagramTypeConverter.Convert(source.DiagramType),
        UserDiagram = source.UserDiagram is { Count: > 0 } points
            ? new Geo2D.Polygon2D { Points = points.Select(p => new Geo2D.Point2D(p.X, p.Y)).ToArray() }
            : null,
    };
}

/// <summary>The AUS source reinforcement holds no diagram type; its strains define its diagram.</summary>
public class MaterialReinforcementAUSConverter(
    ReinforcementDiagramTypeConverter diagramTypeConverter,
    ReinfBarSurfaceConverter barSurfaceConverter,
    IMaterialConverterLogger logger) : MaterialReinforcementSourceConverter<Aus.MatReinforcementAUS, Tgt.MaterialReinforcementAUS>(barSurfaceConverter, logger)
{
    /// <summary>
    /// Strengths and strains are copied unchanged. DuctilityClass is stored as its ToString form,
    /// so the target holds text rather than the source kind.
    /// </summary>
    protected override Tgt.MaterialReinforcementAUS ReinforcementValues(Aus.MatReinforcementAUS source) => new Tgt.MaterialReinforcementAUS
    {
        Fsy = source.Fsy,
        Fsu = source.Fsu,
        EpsilonSy = source.EpsilonSy,
        EpsilonSu = source.EpsilonSu,
        DuctilityClass = source.DuctilityClass.ToString(),
    };
}

/// <summary>The USA source reinforcement holds no diagram type; fy and the ultimate strain define its diagram.</summary>
public class MaterialReinforcementUSAConverter(ReinforcementDiagramTypeConverter diagramTypeConverter, IMaterialConverterLogger logger)
    : MaterialReinforcementSourceConverter<Aci.MatReinforcementACI, Tgt.MaterialReinforcementUSA>(new ReinfBarSurfaceConverter(), logger)
{
    /// <summary>
    /// Copies only Fy and Epssu. The bar surface is still added by the base, using the
    /// ReinfBarSurfaceConverter this class creates in its base-constructor call rather than an
    /// injected one.
    /// </summary>
    protected override Tgt.MaterialReinforcementUSA ReinforcementValues(Aci.MatReinforcementACI source) =>
        new Tgt.MaterialReinforcementUSA { Fy = source.Fy, Epssu = source.Epssu };
}
