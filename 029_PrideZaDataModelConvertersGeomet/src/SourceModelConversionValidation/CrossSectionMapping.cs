using SyneLin.MprlModel;
using PrideZa.DataModel.Source.CrossSections;
using TargetCrossSection = PrideZa.DataModel.CrossSections.CrossSection;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

/// <summary>
/// Mapping result for a cross-section from the source model to 3D model.
/// </summary>
public record CrossSectionMapping(
    Source.CrossSections.CrossSection SourceCrossSection,
    bool DefinedByShape,
    TargetCrossSection CustomTarget,
    string UpdatedName,
    string MprlName,
    IMprlElement MprlElement);
