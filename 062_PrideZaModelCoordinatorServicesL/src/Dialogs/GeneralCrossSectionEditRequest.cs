/*
 * Records for a general cross-section edit: the request maps parts to integer material references
 * and carries a material list and country code, while the result maps parts to material objects.
 */
using System.Collections.Generic;
using CI;
using PrideZa.CssData.Shapes;

namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Dialogs;

public sealed record GeneralCrossSectionEditRequest(
    GeneralCrossSectionShapeData Shape,
    IReadOnlyDictionary<int, int> PartMaterials,
    IReadOnlyList<GeneralCrossSectionMaterial> Materials,
    CountryCode CountryCode);

public sealed record GeneralCrossSectionEditResult(
    GeneralCrossSectionShapeData Shape,
    IReadOnlyDictionary<int, GeneralCrossSectionMaterial> PartMaterials);
