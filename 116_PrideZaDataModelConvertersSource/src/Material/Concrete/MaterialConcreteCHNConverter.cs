/*
 * Converts Chinese concrete sources (MatConcreteCHN) into a ConcreteCHNMaterialByName reference or
 * a full MaterialConcreteCHN. Apart from the shared elastic and thermal values, the only strength
 * read from the source is Fck, and it feeds two target fields.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Concrete;
using System.Runtime.InteropServices;

namespace PrideZa.DataModel.Converters.Source.Material.Concrete;

[Guid("E6009DE7-5C58-455D-8AC6-7F80E58D8CE4")]
public sealed class MaterialConcreteCHNConverter : ModelItemConverter<MatConcreteCHN, OpenElementId, MaterialBase, PrideZa.DataModel.Entity>
{
    /// <summary>
    /// This logger is the only state held, and it is set once by the constructor.
    /// </summary>
    private readonly PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger _logger;

    public MaterialConcreteCHNConverter(PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A null item or one of another type fails the cast and raises ArgumentNullException named
        // source.
        MatConcreteCHN matConcreteCHN = obj as MatConcreteCHN ?? throw new ArgumentNullException("source");
        _logger.MaterialStarted(matConcreteCHN.Id);
        // The library path carries only Name and the source Id, and it logs the new entity's Id.
        if (matConcreteCHN.LoadFromLibrary)
        {
            ConcreteCHNMaterialByName concreteCHNMaterialByName = new ConcreteCHNMaterialByName
            {
                Name = matConcreteCHN.Name,
                OriginalId = matConcreteCHN.Id,
            };
            _logger.MaterialSucceeded(concreteCHNMaterialByName.Id);
            return concreteCHNMaterialByName;
        }
        MaterialConcreteCHN materialConcreteCHN = new MaterialConcreteCHN
        {
            OriginalId = matConcreteCHN.Id,
            Name = matConcreteCHN.Name,
            E = matConcreteCHN.E,
            Poisson = matConcreteCHN.Poisson,
            UnitMass = matConcreteCHN.UnitMass,
            SpecificHeatCapacity = matConcreteCHN.SpecificHeat,
            ThermalExpansion = matConcreteCHN.ThermalExpansion,
            ThermalConductivity = matConcreteCHN.ThermalConductivity,
            IsDefaultMaterial = matConcreteCHN.IsDefaultMaterial,
            // Fc and Fck both come from the source Fck, so a source Fck of 30 gives Fc = 30 and Fck =
            // 30; no other strength or strain value is set.
            Fc = matConcreteCHN.Fck,
            Fck = matConcreteCHN.Fck,
        };
        // Fc, which equals Fck here, is logged in both strength slots before the success message.
        _logger.Properties(materialConcreteCHN.Name, materialConcreteCHN.Fc, materialConcreteCHN.Fc);
        _logger.MaterialSucceeded(materialConcreteCHN.Id);
        return materialConcreteCHN;
    }
}
