using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Every logger of the physical-to-geometric conversion in one object: the exporter hands it to the
/// model, member, cross-section, material, operation and connection converters, to end
/// normalization and to connection detection, each of which takes its own interface.
/// </summary>
public interface IGeomModelConvertersLoggers :
    IGeometricModelConverterLogger,
    IMemberConverterLogger,
    IMemberSegmentLogger,
    ICssConverterLogger,
    ICssShapeConverterLogger,
    IMaterialConverterLogger,
    IConnectionConverterLogger,
    IConnectedMemberConverterLogger,
    IConnectionDetectionLogger,
    IMemberEndNormalizationLogger,
    IPlateConverterLogger,
    IWorkPlaneConverterLogger,
    ICutByWorkPlaneConverterLogger,
    ICutByPlateConverterLogger,
    ICutByMemberConverterLogger,
    IWeldConverterLogger,
    IAnchorGridConverterLogger,
    IBoltGridConverterLogger,
    IPinGridConverterLogger,
    IFoundationBlockConverterLogger,
    IStiffeningMemberConverterLogger,
    INegativeVolumeMemberConverterLogger
{
}
