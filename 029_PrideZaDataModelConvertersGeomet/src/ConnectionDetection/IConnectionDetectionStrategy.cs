using System;

using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.ConnectionDetection;

/// <summary>
/// Detects the connections of a physical model.
/// </summary>
public interface IConnectionDetectionStrategy
{
    /// <summary>Tolerance used by the detection.</summary>
    double Tolerance { get; }

    /// <summary>Detects the connections of <paramref name="model"/>.</summary>
    ConnectionMapping Detect(SourceModelPhysical model);

    /// <summary>
    /// Detects the connections of <paramref name="model"/> using the given member end positions,
    /// optionally with decided member roles and segment positions.
    /// </summary>
    ConnectionMapping Detect(SourceModelPhysical model, MemberEndPositions endPositions, Func<int, ConnectedElementRole?> decidedRoleOf = null, SegmentPositions positions = null);
}
