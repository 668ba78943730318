using SyneLin.MprlModel;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

/// <summary>
/// What the mapping of any one source material holds, whatever its kind.
/// </summary>
public interface IMaterialMapping
{
    PrideZa.DataModel.Source.Materials.MaterialBase SourceMaterial { get; }

    PrideZa.DataModel.Materials.MaterialBase? CustomTarget { get; }

    string UpdatedName { get; }

    string MprlName { get; }

    IMprlElement? MprlElement { get; }
}
