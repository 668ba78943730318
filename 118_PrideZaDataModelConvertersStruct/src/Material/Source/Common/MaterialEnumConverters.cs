/*
 * The enum converters of the material converters. Where the structural model's enum and the source
 * model's enum name their values alike, a value maps to the source value of the same name; the
 * prestressing steels of AUS and ACI name theirs after their own codes and map case by case. A value
 * with no counterpart throws, as in the other enum converters of this part.
 */
using System;
using CI.StructModel.Libraries.Material;
using Aus = CI.StructModel.Libraries.Material.AUS;
using Aci = CI.StructModel.Libraries.Material.American;
using En = CI.StructModel.Libraries.Material.ECEN;
using SrcConcrete = PrideZa.DataModel.Source.Materials.Concrete;
using SrcPrestress = PrideZa.DataModel.Source.Materials.PrestressSteel;
using SrcReinforcement = PrideZa.DataModel.Source.Materials.Reinforcement;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;

/// <summary>
/// Shared by every name-based converter below; the source enum type is known only at run time, so
/// any enum can be passed in.
/// </summary>
internal static class EnumByName
{
    /// <summary>
    /// The value's name from ToString is parsed as a TTarget name, with case as written. TryParse
    /// also accepts numbers, so an undefined source value such as 7, whose ToString is "7", would
    /// parse as 7; IsDefined then rejects it unless TTarget defines 7. A combination of flags gives
    /// a comma list that IsDefined rejects too. A name missing from TTarget throws
    /// NotImplementedException naming the source type and value.
    /// </summary>
    internal static TTarget Convert<TTarget>(Enum source)
        where TTarget : struct, Enum =>
        Enum.TryParse(source.ToString(), out TTarget target) && Enum.IsDefined(target)
            ? target
            : throw new NotImplementedException($"Unsupported value of '{source.GetType().Name}' detected: {source}.");
}

public class SteelDiagramTypeConverter
{
    /// <summary>
    /// Each member of the EN steel diagram enum needs a member of the same name in the source
    /// steel's diagram enum, or the conversion throws.
    /// </summary>
    public PrideZa.DataModel.Source.Materials.Steel.StressStrainDiagramType Convert(En.SteelDiagramType source) =>
        EnumByName.Convert<PrideZa.DataModel.Source.Materials.Steel.StressStrainDiagramType>(source);
}

public class CementClassConverter
{
    /// <summary>
    /// A cement class with no source class of the same name throws rather than falling back to a
    /// default.
    /// </summary>
    public SrcConcrete.CementClass Convert(ConcCementClass source) => EnumByName.Convert<SrcConcrete.CementClass>(source);
}

public class AggregateTypeConverter
{
    public SrcConcrete.AggregateType Convert(ConcAggregateType source) => EnumByName.Convert<SrcConcrete.AggregateType>(source);
}

/// <summary>The stress-strain diagram of a concrete.</summary>
public class DiagramTypeConverter
{
    /// <summary>
    /// Concrete diagrams map into the concrete enum, while reinforcement diagrams use the common
    /// DiagramType.
    /// </summary>
    public SrcConcrete.DiagramType Convert(ConcDiagramType source) => EnumByName.Convert<SrcConcrete.DiagramType>(source);
}

/// <summary>The stress-strain diagram of a reinforcement or prestressing steel.</summary>
public class ReinforcementDiagramTypeConverter
{
    /// <summary>
    /// The target is the DiagramType of the common materials namespace, distinct from the concrete
    /// DiagramType above.
    /// </summary>
    public PrideZa.DataModel.Source.Materials.Common.DiagramType Convert(ReinfDiagramType source) =>
        EnumByName.Convert<PrideZa.DataModel.Source.Materials.Common.DiagramType>(source);
}

public class ReinforcementTypeConverter
{
    public SrcReinforcement.ReinforcementType Convert(ReinfType source) => EnumByName.Convert<SrcReinforcement.ReinforcementType>(source);
}

public class FabricationConverter
{
    public SrcReinforcement.Fabrication Convert(ReinfFabrication source) => EnumByName.Convert<SrcReinforcement.Fabrication>(source);
}

public class ReinfClassConverter
{
    public SrcReinforcement.Class Convert(ReinfClass source) => EnumByName.Convert<SrcReinforcement.Class>(source);
}

public class ReinfBarSurfaceConverter
{
    public SrcReinforcement.BarSurface Convert(ReinfBarSurface source) => EnumByName.Convert<SrcReinforcement.BarSurface>(source);
}

public class PrestressSteelTypeConverter
{
    /// <summary>
    /// The EN, AUS and ACI prestressing steel types all map by name into the one source
    /// PrestressSteelType.
    /// </summary>
    public SrcPrestress.PrestressSteelType Convert(En.PrestressSteelType source) => EnumByName.Convert<SrcPrestress.PrestressSteelType>(source);
}

public class SurfaceCharacteristicTypeConverter
{
    public SrcPrestress.SurfaceCharacteristicType Convert(En.SurfaceCharacteristicType source) => EnumByName.Convert<SrcPrestress.SurfaceCharacteristicType>(source);
}

public class ProductionTypeConverter
{
    public SrcPrestress.ProductionType Convert(En.ProductionType source) => EnumByName.Convert<SrcPrestress.ProductionType>(source);
}

/// <summary>The source model knows one relaxation losses table, that of EN 1992-1-1 (SyneLin1570).</summary>
public class RelaxationTableTypeConverter
{
    /// <summary>
    /// Only the EN1992 table has a counterpart; every other member throws, so a table added to the
    /// EN enum needs its own case here.
    /// </summary>
    public SrcPrestress.RelaxationTableType Convert(En.RelaxationTableType source) => source switch
    {
        En.RelaxationTableType.EN1992 => SrcPrestress.RelaxationTableType.SyneLin1570,
        _ => throw new NotImplementedException($"Unsupported value of 'RelaxationTableType' detected: {source}."),
    };
}

public class RelaxationClassTypeConverter
{
    /// <summary>
    /// EN class names must match the source classes; the AUS and ACI relaxation classes below
    /// cannot map by name and are switched instead.
    /// </summary>
    public SrcPrestress.RelaxationClassType Convert(En.RelaxationClassType source) => EnumByName.Convert<SrcPrestress.RelaxationClassType>(source);
}

public class PrestressSteelTypeAUSConverter
{
    public SrcPrestress.PrestressSteelType Convert(Aus.PrestressSteelTypeAUS source) => EnumByName.Convert<SrcPrestress.PrestressSteelType>(source);
}

public class ProductionTypeAUSConverter
{
    /// <summary>
    /// The AUS production types follow the same name rule as the EN ones, so both enums must use
    /// the source names.
    /// </summary>
    public SrcPrestress.ProductionType Convert(Aus.ProductionTypeAUS source) => EnumByName.Convert<SrcPrestress.ProductionType>(source);
}

/// <summary>Ordinary relaxation is class 1 (wires and strands of ordinary relaxation), low relaxation class 2.</summary>
public class RelaxationClassTypeAUSConverter
{
    /// <summary>
    /// Any member other than Ordinary and Low throws NotImplementedException.
    /// </summary>
    public SrcPrestress.RelaxationClassType Convert(Aus.RelaxationClassTypeAUS source) => source switch
    {
        Aus.RelaxationClassTypeAUS.Ordinary => SrcPrestress.RelaxationClassType.Class1,
        Aus.RelaxationClassTypeAUS.Low => SrcPrestress.RelaxationClassType.Class2,
        _ => throw new NotImplementedException($"Unsupported value of 'RelaxationClassTypeAUS' detected: {source}."),
    };
}

public class RelaxationTableTypeAUSConverter
{
    /// <summary>
    /// AS3600 maps to the same source table as EN1992 and ACI318, the only source table these
    /// converters produce.
    /// </summary>
    public SrcPrestress.RelaxationTableType Convert(Aus.RelaxationTableTypeAUS source) => source switch
    {
        Aus.RelaxationTableTypeAUS.AS3600 => SrcPrestress.RelaxationTableType.SyneLin1570,
        _ => throw new NotImplementedException($"Unsupported value of 'RelaxationTableTypeAUS' detected: {source}."),
    };
}

public class PrestressSteelTypeACIConverter
{
    /// <summary>
    /// ACI steel types reuse the name-based mapping; a name found only in the ACI enum throws.
    /// </summary>
    public SrcPrestress.PrestressSteelType Convert(Aci.PrestressSteelTypeACI source) => EnumByName.Convert<SrcPrestress.PrestressSteelType>(source);
}

public class SurfaceCharacteristicTypeACIConverter
{
    public SrcPrestress.SurfaceCharacteristicType Convert(Aci.SurfaceCharacteristicTypeACI source) => EnumByName.Convert<SrcPrestress.SurfaceCharacteristicType>(source);
}

public class ProductionTypeACIConverter
{
    public SrcPrestress.ProductionType Convert(Aci.ProductionTypeACI source) => EnumByName.Convert<SrcPrestress.ProductionType>(source);
}

public class RelaxationTableTypeACIConverter
{
    /// <summary>
    /// As in the EN and AUS cases, only ACI318 maps, to SyneLin1570; other members throw.
    /// </summary>
    public SrcPrestress.RelaxationTableType Convert(Aci.RelaxationTableTypeACI source) => source switch
    {
        Aci.RelaxationTableTypeACI.ACI318 => SrcPrestress.RelaxationTableType.SyneLin1570,
        _ => throw new NotImplementedException($"Unsupported value of 'RelaxationTableTypeACI' detected: {source}."),
    };
}

/// <summary>Stress-relieved steel is of normal relaxation (class 1), low-relaxation steel class 2.</summary>
public class RelaxationClassTypeACIConverter
{
    /// <summary>
    /// Any member other than StressRelieved and LowRelaxation throws.
    /// </summary>
    public SrcPrestress.RelaxationClassType Convert(Aci.RelaxationClassTypeACI source) => source switch
    {
        Aci.RelaxationClassTypeACI.StressRelieved => SrcPrestress.RelaxationClassType.Class1,
        Aci.RelaxationClassTypeACI.LowRelaxation => SrcPrestress.RelaxationClassType.Class2,
        _ => throw new NotImplementedException($"Unsupported value of 'RelaxationClassTypeACI' detected: {source}."),
    };
}
