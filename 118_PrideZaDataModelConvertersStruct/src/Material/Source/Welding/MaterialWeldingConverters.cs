/*
 * Welding materials of each design code; each code's converter copies the values its source weld
 * carries (strengths where the code gives them).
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
using Ind = CI.StructModel.Libraries.Material.IS;
using Rus = CI.StructModel.Libraries.Material.RUS;
using Tgt = PrideZa.DataModel.Source.Materials.Welding;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.Welding;

/// <summary>
/// Shared base for the weld converters, using a primary constructor. A subclass builds the code's
/// record, and this class adds the strengths only for sources that have them.
/// </summary>
public abstract class MaterialWeldingSourceConverter<TSource, TTarget>(IMaterialConverterLogger logger) : SmMaterialConverter<TSource, TTarget>(logger)
    where TSource : class, IWeldingMaterial
    where TTarget : Tgt.MaterialWelding
{
    /// <summary>
    /// Must return a fresh record of the code's values. Fy and Fu set here may be replaced by
    /// CodeValues.
    /// </summary>
    protected abstract TTarget WeldValues(TSource source);

    /// <summary>
    /// The runtime type test decides per source object, not per converter. A source that implements
    /// IWeldingMaterialWithStrength has fy and fu copied onto the record after WeldValues,
    /// replacing what it set. Any other source returns the record as built, with Fy and Fu as
    /// WeldValues left them.
    /// </summary>
    protected sealed override TTarget CodeValues(IConverterContext<IModelItem, Entity> ctx, TSource source) =>
        source is IWeldingMaterialWithStrength strength
            ? WeldValues(source) with { Fy = strength.fy, Fu = strength.fu }
            : WeldValues(source);
}

public class MaterialWeldingENConverter(IMaterialConverterLogger logger) : MaterialWeldingSourceConverter<En.WeldingMaterialECEN, Tgt.MaterialWeldingEN>(logger)
{
    /// <summary>
    /// Copies BetaW, the modified BetaW and the flag that chooses between them.
    /// </summary>
    protected override Tgt.MaterialWeldingEN WeldValues(En.WeldingMaterialECEN source) =>
        new Tgt.MaterialWeldingEN { BetaW = source.BetaW, BetaWMod = source.BetaWMod, UseBetaWMod = source.UseBetaWMod };
}

public class MaterialWeldingUSAConverter(IMaterialConverterLogger logger) : MaterialWeldingSourceConverter<Aci.WeldingMaterialAISC, Tgt.MaterialWeldingUSA>(logger)
{
    /// <summary>
    /// Returns an empty record, so everything it carries comes from the base strength step. The
    /// AUS, CAN and IND converters below work the same way.
    /// </summary>
    protected override Tgt.MaterialWeldingUSA WeldValues(Aci.WeldingMaterialAISC source) => new Tgt.MaterialWeldingUSA();
}

public class MaterialWeldingAUSConverter(IMaterialConverterLogger logger) : MaterialWeldingSourceConverter<Aus.WeldingMaterialAUS, Tgt.MaterialWeldingAUS>(logger)
{
    protected override Tgt.MaterialWeldingAUS WeldValues(Aus.WeldingMaterialAUS source) => new Tgt.MaterialWeldingAUS();
}

public class MaterialWeldingCANConverter(IMaterialConverterLogger logger) : MaterialWeldingSourceConverter<Can.WeldingMaterialCAN, Tgt.MaterialWeldingCAN>(logger)
{
    protected override Tgt.MaterialWeldingCAN WeldValues(Can.WeldingMaterialCAN source) => new Tgt.MaterialWeldingCAN();
}

public class MaterialWeldingINDConverter(IMaterialConverterLogger logger) : MaterialWeldingSourceConverter<Ind.WeldingMaterialIS, Tgt.MaterialWeldingIND>(logger)
{
    protected override Tgt.MaterialWeldingIND WeldValues(Ind.WeldingMaterialIS source) => new Tgt.MaterialWeldingIND();
}

public class MaterialWeldingHKGConverter(IMaterialConverterLogger logger) : MaterialWeldingSourceConverter<Hkg.WeldingMaterialHKG, Tgt.MaterialWeldingHKG>(logger)
{
    /// <summary>
    /// The target's EnElectrode is filled from the source's EcenElectrode.
    /// </summary>
    protected override Tgt.MaterialWeldingHKG WeldValues(Hkg.WeldingMaterialHKG source) => new Tgt.MaterialWeldingHKG { EnElectrode = source.EcenElectrode };
}

/// <summary>The Chinese weld gives its ultimate strength fu (fuw) and the kind of loading.</summary>
public class MaterialWeldingCHNConverter(IMaterialConverterLogger logger) : MaterialWeldingSourceConverter<Chn.WeldingMaterialCHN, Tgt.MaterialWeldingCHN>(logger)
{
    /// <summary>
    /// Fu and fuw both come from source.fu, so they are set even when the base strength step does
    /// not apply. If it does apply, the base sets Fu again from strength.fu. Loading is stored as
    /// its ToString form.
    /// </summary>
    protected override Tgt.MaterialWeldingCHN WeldValues(Chn.WeldingMaterialCHN source) =>
        new Tgt.MaterialWeldingCHN { Fu = source.fu, fuw = source.fu, Loading = source.Loading.ToString() };
}

public class MaterialWeldingRUSConverter(IMaterialConverterLogger logger) : MaterialWeldingSourceConverter<Rus.WeldingMaterialRUS, Tgt.MaterialWeldingRUS>(logger)
{
    /// <summary>
    /// WeldingType is stored as its ToString form, and FlatPosition is copied as it is.
    /// </summary>
    protected override Tgt.MaterialWeldingRUS WeldValues(Rus.WeldingMaterialRUS source) =>
        new Tgt.MaterialWeldingRUS { WeldingType = source.WeldingType.ToString(), FlatPosition = source.FlatPosition };
}
