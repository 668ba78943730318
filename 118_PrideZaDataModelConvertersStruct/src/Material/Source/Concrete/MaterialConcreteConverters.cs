/*
 * Concretes of each design code. The common base copies the code's governing compressive strength
 * (Fc); each code's converter copies the values its source concrete carries.
 */
using CI.DataModel;
using CI.StructModel.Libraries.Material;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using Aus = CI.StructModel.Libraries.Material.AUS;
using Aci = CI.StructModel.Libraries.Material.American;
using Can = CI.StructModel.Libraries.Material.Canadian;
using Chn = CI.StructModel.Libraries.Material.CHN;
using En = CI.StructModel.Libraries.Material.ECEN;
using Hkg = CI.StructModel.Libraries.Material.HKG;
using Ind = CI.StructModel.Libraries.Material.IND;
using Rus = CI.StructModel.Libraries.Material.RUS;
using Tgt = PrideZa.DataModel.Source.Materials.Concrete;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.Concrete;

/// <summary>
/// Shared base for the concrete converters of every code: a subclass builds the code's own record
/// and this class adds the governing compressive strength Fc to it. A new code therefore needs only
/// a ConcreteValues override. TSource must be a reference type that implements IMatConcrete, which
/// is what lets Fc be read here.
/// </summary>
public abstract class MaterialConcreteSourceConverter<TSource, TTarget> : SmMaterialConverter<TSource, TTarget>
    where TSource : class, IMatConcrete
    where TTarget : Tgt.MaterialConcrete
{
    /// <summary>
    /// Holds no state of its own; the logger goes to SmMaterialConverter unchanged.
    /// </summary>
    protected MaterialConcreteSourceConverter(IMaterialConverterLogger logger) : base(logger)
    {
    }

    /// <summary>
    /// Must return a new target record filled from the code-specific fields of source. Leave Fc
    /// unset here, because CodeValues sets it afterwards.
    /// </summary>
    protected abstract TTarget ConcreteValues(TSource source);

    /// <summary>
    /// Sealed so every code gets Fc in the same way: the record from ConcreteValues is copied with
    /// Fc taken from the source, so any Fc set inside ConcreteValues is replaced. The context is
    /// not read, so the result depends on the source alone.
    /// </summary>
    protected sealed override TTarget CodeValues(IConverterContext<IModelItem, Entity> ctx, TSource source) =>
        ConcreteValues(source) with { Fc = source.Fc };
}

/// <summary>
/// The enumerations (aggregate type, cement class and diagram type) go through the injected
/// converters because the source and target kinds are separate types. Every other value is copied
/// as it is.
/// </summary>
public class MaterialConcreteENConverter(
    CementClassConverter cementClassConverter,
    AggregateTypeConverter aggregateTypeConverter,
    DiagramTypeConverter diagramTypeConverter,
    IMaterialConverterLogger logger) : MaterialConcreteSourceConverter<En.MatConcreteECEN, Tgt.MaterialConcreteEN>(logger)
{
    /// <summary>
    /// Each numeric value is copied unchanged, and nothing here derives one value from another. The
    /// CalculateDependentValues flag is carried across like any other field. For example, Fck, Fcm
    /// and both fractiles of Fctk reach the target exactly as stored in the source.
    /// </summary>
    protected override Tgt.MaterialConcreteEN ConcreteValues(En.MatConcreteECEN source) => new Tgt.MaterialConcreteEN
    {
        CalculateDependentValues = source.CalculateDependentValues,
        NFactor = source.NFactor,
        Fck = source.Fck,
        Fcm = source.Fcm,
        Fctm = source.Fctm,
        Fctk_0_05 = source.Fctk_0_05,
        Fctk_0_95 = source.Fctk_0_95,
        StoneDiameter = source.StoneDiameter,
        Epsc1 = source.Epsc1,
        Epsc2 = source.Epsc2,
        Epsc3 = source.Epsc3,
        Epscu1 = source.Epscu1,
        Epscu2 = source.Epscu2,
        Epscu3 = source.Epscu3,
        SilicaFume = source.SilicaFume,
        PlainConcreteDiagram = source.PlainConcreteDiagram,
        AggregateType = aggregateTypeConverter.Convert(source.AggregateType),
        CementClass = cementClassConverter.Convert(source.CementClass),
        DiagramType = diagramTypeConverter.Convert(source.DiagramType),
    };
}

/// <summary>
/// ACI concrete adds only Eps_0 to the shared Fc.
/// </summary>
public class MaterialConcreteUSAConverter(IMaterialConverterLogger logger) : MaterialConcreteSourceConverter<Aci.MatConcreteACI, Tgt.MaterialConcreteUSA>(logger)
{
    protected override Tgt.MaterialConcreteUSA ConcreteValues(Aci.MatConcreteACI source) => new Tgt.MaterialConcreteUSA { Eps_0 = source.Eps_0 };
}

public class MaterialConcreteAUSConverter(IMaterialConverterLogger logger) : MaterialConcreteSourceConverter<Aus.MatConcreteAUS, Tgt.MaterialConcreteAUS>(logger)
{
    /// <summary>
    /// Copies the AUS strengths Fcc and Fcm and the strain EpsilonCp; Fc comes from the base.
    /// </summary>
    protected override Tgt.MaterialConcreteAUS ConcreteValues(Aus.MatConcreteAUS source) =>
        new Tgt.MaterialConcreteAUS { Fcc = source.Fcc, Fcm = source.Fcm, EpsilonCp = source.EpsilonCp };
}

public class MaterialConcreteCANConverter(IMaterialConverterLogger logger) : MaterialConcreteSourceConverter<Can.MatConcreteCAN, Tgt.MaterialConcreteCAN>(logger)
{
    /// <summary>
    /// The CalculateDependentValues flag is copied together with Fr, Fct and the two strains, all
    /// passed on as stored.
    /// </summary>
    protected override Tgt.MaterialConcreteCAN ConcreteValues(Can.MatConcreteCAN source) => new Tgt.MaterialConcreteCAN
    {
        CalculateDependentValues = source.CalculateDependentValues,
        Fr = source.Fr,
        Fct = source.Fct,
        Epscp = source.Epscp,
        Epscu = source.Epscu,
    };
}

public class MaterialConcreteHKGConverter(IMaterialConverterLogger logger) : MaterialConcreteSourceConverter<Hkg.MatConcreteHKG, Tgt.MaterialConcreteHKG>(logger)
{
    /// <summary>
    /// Copies the cube strength Fcu and the strain Epscu2; Fc comes from the base.
    /// </summary>
    protected override Tgt.MaterialConcreteHKG ConcreteValues(Hkg.MatConcreteHKG source) =>
        new Tgt.MaterialConcreteHKG { Fcu = source.Fcu, Epscu2 = source.Epscu2 };
}

public class MaterialConcreteINDConverter(IMaterialConverterLogger logger) : MaterialConcreteSourceConverter<Ind.MatConcreteIND, Tgt.MaterialConcreteIND>(logger)
{
    protected override Tgt.MaterialConcreteIND ConcreteValues(Ind.MatConcreteIND source) => new Tgt.MaterialConcreteIND { Fck = source.Fck };
}

/// <summary>The characteristic strength of a Chinese concrete is its cube strength fcu,k.</summary>
public class MaterialConcreteCHNConverter(IMaterialConverterLogger logger) : MaterialConcreteSourceConverter<Chn.MatConcreteCHN, Tgt.MaterialConcreteCHN>(logger)
{
    /// <summary>
    /// The target's Fck is filled from the source cube strength FckCube, so for this code the
    /// target's Fck holds the cube value.
    /// </summary>
    protected override Tgt.MaterialConcreteCHN ConcreteValues(Chn.MatConcreteCHN source) => new Tgt.MaterialConcreteCHN { Fck = source.FckCube };
}

public class MaterialConcreteRUSConverter(IMaterialConverterLogger logger) : MaterialConcreteSourceConverter<Rus.MatConcreteRUS, Tgt.MaterialConcreteRUS>(logger)
{
    /// <summary>
    /// Only Fck is copied besides the shared Fc.
    /// </summary>
    protected override Tgt.MaterialConcreteRUS ConcreteValues(Rus.MatConcreteRUS source) => new Tgt.MaterialConcreteRUS { Fck = source.Fck };
}
