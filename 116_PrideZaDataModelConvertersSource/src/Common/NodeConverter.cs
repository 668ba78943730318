/*
 * Turns an interchange point into an internal node holding its name and converted position, with
 * start and success log entries around the work.
 */
using SyneLin.OpenModel.Geometry3D;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Common.Entities;
using OldEntities = PrideZa.DataModel.Entity;
using RsOpenModel = SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Common;
public class NodeConverter : ModelItemConverter<Point3D, RsOpenModel.OpenElementId, Node, OldEntities>
{
    private readonly Point3DConverter _point3DConverter;
    private readonly ISourceNodeConverterLogger _logger;

    public NodeConverter(Point3DConverter point3DConverter, ISourceNodeConverterLogger logger)
    {
        _point3DConverter = point3DConverter;
        _logger = logger;
    }

    protected override OldEntities ConvertInternal(IConverterContext<RsOpenModel.OpenElementId, OldEntities> ctx, RsOpenModel.OpenElementId obj, object? additionalData = null)
    {
        // The same diagnostic label goes into both log calls so the start and success entries can
        // be paired.
        string diagnosticNode = DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown");
        _logger.NodeConversionStarted(diagnosticNode);

        // An element that is not a Point3D throws InvalidCastException here, after the start entry
        // is logged, so no success entry follows.
        Point3D rs = (Point3D)obj;
        var node = new Node()
        {
            Name = rs.Name,
            Position = this._point3DConverter.Convert(rs)
        };

        _logger.NodeConversionSucceeded(diagnosticNode, node.Id);
        return node;
    }
}
