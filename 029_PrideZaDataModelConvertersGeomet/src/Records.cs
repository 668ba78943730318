using System;
using System.Collections.Generic;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Geometric;

namespace PrideZa.DataModel.Converters.Geometric;

/// <summary>
/// Initial record used to encapsulate information which is needed to build
/// <see cref="GeometricModel"/> instance.
/// </summary>
/// <param name="Mapping">Connection mapping.</param>
/// <param name="Untransferred">Untransferred weld report.</param>
public sealed record GeometricModelInput(ConnectionMapping Mapping, UntransferredWeldReport Untransferred = null);

/// <summary>
/// Record used to encapsulate result of geometric conversion
/// including model, processed items, and connection mapping.
/// </summary>
/// <param name="Model">Converted geometric model.</param>
/// <param name="ProcessedItems">Processed items mapping.</param>
/// <param name="ConnectionMapping">Connection mapping used in conversion.</param>
public sealed record GeometricConversionResult(GeometricModel Model,
                                               IReadOnlyDictionary<Guid, ConverterContext<Entity, Entity, Guid, object>.ConvertedPair> ProcessedItems,
                                               ConnectionMapping ConnectionMapping)
{
    /// <summary>
    /// Byproduct of conversion which records structural welds that could not be carried through
    /// into the geometric model. Callers that build the <see cref="GeometricConversionResult"/>
    /// positionally leave it empty.
    /// </summary>
    public UntransferredWeldReport UntransferredWelds { get; init; } = new UntransferredWeldReport();
}

/// <summary>
/// Connection-scoped context passed into the connection-detection helpers
/// in place of a mutable instance field.
/// </summary>
internal sealed class ConnectionScopedContext
{
	/// <summary>
	/// Gets the connection point currently being detected.
	/// </summary>
	public required Point3D? ConnectionPoint { get; init; }

	/// <summary>
	/// The geometric entity (cross-section) instances for the bar-type members of the connection.
	/// </summary>
	public required IReadOnlyDictionary<Guid, Entity> MemberGeometricEntities { get; init; }
}
