using SyneLin.MprlModel;
using PrideZa.DataModel.Source.Materials;
using TargetMaterialBase = PrideZa.DataModel.Materials.MaterialBase;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

/// <summary>
/// Mapping result for a concrete material from the source model to 3D model.
/// </summary>
public record ConcreteMaterialMapping(
    MaterialBase SourceMaterial,
    TargetMaterialBase CustomTarget,
    string UpdatedName,
    string MprlName,
    IMprlElement MprlElement) : IMaterialMapping;
