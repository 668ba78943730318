/*
 * Converts Australian concrete sources (MatConcreteAUS) into either a ConcreteAUSMaterialByName
 * reference or a full MaterialConcreteAUS, logging the start, a key strength and success. The full
 * path copies the shared elastic and thermal values, the AUS strengths and one strain value.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Concrete;
using System.Runtime.InteropServices;

namespace PrideZa.DataModel.Converters.Source.Material.Concrete;

[Guid("B2E22F55-0B28-4BC4-BA0C-CACF5F33E126")]
public sealed class MaterialConcreteAUSConverter : ModelItemConverter<MatConcreteAUS, OpenElementId, MaterialBase, PrideZa.DataModel.Entity>
{
    /// <summary>
    /// The logger is the only dependency, so conversions share no state.
    /// </summary>
    private readonly PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger _logger;

    public MaterialConcreteAUSConverter(PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A null item and any other source type both raise ArgumentNullException named source.
        MatConcreteAUS matConcreteAUS = obj as MatConcreteAUS ?? throw new ArgumentNullException("source");
        _logger.MaterialStarted(matConcreteAUS.Id);
        // The library path keeps only Name and the source Id, and no strength is read.
        if (matConcreteAUS.LoadFromLibrary)
        {
            ConcreteAUSMaterialByName concreteAUSMaterialByName = new ConcreteAUSMaterialByName
            {
                Name = matConcreteAUS.Name,
                OriginalId = matConcreteAUS.Id,
            };
            _logger.MaterialSucceeded(concreteAUSMaterialByName.Id);
            return concreteAUSMaterialByName;
        }
        MaterialConcreteAUS materialConcreteAUS = new MaterialConcreteAUS
        {
            OriginalId = matConcreteAUS.Id,
            Name = matConcreteAUS.Name,
            E = matConcreteAUS.E,
            Poisson = matConcreteAUS.Poisson,
            UnitMass = matConcreteAUS.UnitMass,
            SpecificHeatCapacity = matConcreteAUS.SpecificHeat,
            ThermalExpansion = matConcreteAUS.ThermalExpansion,
            ThermalConductivity = matConcreteAUS.ThermalConductivity,
            IsDefaultMaterial = matConcreteAUS.IsDefaultMaterial,
            // Fc has no source field of its own and takes Fcc, so both target fields hold the same
            // number; for example, a source Fcc of 40 gives Fc = 40 and Fcc = 40.
            Fc = matConcreteAUS.Fcc,
            Fcc = matConcreteAUS.Fcc,
            Fcm = matConcreteAUS.Fcm,
            // Fcm and EpsilonCp are copied as given rather than derived from Fcc.
            EpsilonCp = matConcreteAUS.EpsilonCp,
        };
        // Fc fills both strength slots of the log entry.
        _logger.Properties(materialConcreteAUS.Name, materialConcreteAUS.Fc, materialConcreteAUS.Fc);
        _logger.MaterialSucceeded(materialConcreteAUS.Id);
        return materialConcreteAUS;
    }
}
