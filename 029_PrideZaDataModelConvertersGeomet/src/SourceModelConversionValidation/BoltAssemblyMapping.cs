using SyneLin.MprlModel;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

/// <summary>
/// Mapping result for a bolt assembly from the source model to 3D model. Bolt assemblies are never
/// renamed, so there is no updated name.
/// </summary>
public record BoltAssemblyMapping(
    BoltAssemblyBase SourceBoltAssembly,
    Connection.Fasteners.BoltAssembly? CustomTarget,
    string? MprlName,
    IMprlElement? MprlElement);
