/*
 * Converts Canadian concrete sources (MatConcreteCAN) into a ConcreteCANMaterialByName reference
 * when LoadFromLibrary is set, or otherwise into a full MaterialConcreteCAN. The full material
 * receives elastic, thermal, strength and strain values copied across. The start, key strength and
 * success are logged around each conversion.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Concrete;
using System.Runtime.InteropServices;

namespace PrideZa.DataModel.Converters.Source.Material.Concrete;

[Guid("450E5366-2AA2-47CC-B672-8300EFE75404")]
public sealed class MaterialConcreteCANConverter : ModelItemConverter<MatConcreteCAN, OpenElementId, MaterialBase, PrideZa.DataModel.Entity>
{
    private readonly PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger _logger;

    public MaterialConcreteCANConverter(PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // Any object that is not a MatConcreteCAN, including null, ends in ArgumentNullException
        // named source.
        MatConcreteCAN matConcreteCAN = obj as MatConcreteCAN ?? throw new ArgumentNullException("source");
        _logger.MaterialStarted(matConcreteCAN.Id);
        // The library path sets only Name and OriginalId.
        if (matConcreteCAN.LoadFromLibrary)
        {
            ConcreteCANMaterialByName concreteCANMaterialByName = new ConcreteCANMaterialByName
            {
                Name = matConcreteCAN.Name,
                OriginalId = matConcreteCAN.Id,
            };
            _logger.MaterialSucceeded(concreteCANMaterialByName.Id);
            return concreteCANMaterialByName;
        }
        MaterialConcreteCAN materialConcreteCAN = new MaterialConcreteCAN
        {
            OriginalId = matConcreteCAN.Id,
            Name = matConcreteCAN.Name,
            E = matConcreteCAN.E,
            Poisson = matConcreteCAN.Poisson,
            UnitMass = matConcreteCAN.UnitMass,
            SpecificHeatCapacity = matConcreteCAN.SpecificHeat,
            ThermalExpansion = matConcreteCAN.ThermalExpansion,
            ThermalConductivity = matConcreteCAN.ThermalConductivity,
            IsDefaultMaterial = matConcreteCAN.IsDefaultMaterial,
            // Fc is taken from the source Fcc, while Fr, Fct, Epscp and Epscu each come from their own
            // source fields. For example, a source Fcc of 35 becomes Fc = 35, and the target gets no
            // separate Fcc field.
            Fc = matConcreteCAN.Fcc,
            Fr = matConcreteCAN.Fr,
            Fct = matConcreteCAN.Fct,
            Epscp = matConcreteCAN.Epscp,
            Epscu = matConcreteCAN.Epscu,
            // The CalculateDependentValues flag is copied as given, and this converter computes no
            // dependent value itself whichever way the flag is set.
            CalculateDependentValues = matConcreteCAN.CalculateDependentValues,
        };
        // Fc is logged in both strength slots.
        _logger.Properties(materialConcreteCAN.Name, materialConcreteCAN.Fc, materialConcreteCAN.Fc);
        _logger.MaterialSucceeded(materialConcreteCAN.Id);
        return materialConcreteCAN;
    }
}
