/*
 * Maps one reinforcement material to a custom target or a library element.
 */
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Converters.Geometric;
using SyneLin.MprlModel;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

/// <summary>
/// Both namespaces define MaterialBase, so the two material types are fully qualified.
/// </summary>
public record ReinforcementMaterialMapping(
    PrideZa.DataModel.Source.Materials.MaterialBase SourceMaterial,
    PrideZa.DataModel.Materials.MaterialBase? CustomTarget,
    string UpdatedName,
    string MprlName,
    IMprlElement? MprlElement) : IMaterialMapping;
