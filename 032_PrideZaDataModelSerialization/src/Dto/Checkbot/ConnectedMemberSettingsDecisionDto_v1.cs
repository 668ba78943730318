/*
 * Value record, version 1, for the force settings chosen for one connected member at a nodal
 * connection point, keyed like the model type decision by node id and member source id. The forces
 * position, its begin value and the per-side flag are plain values that are always present. The
 * analysis positions and the theoretical lengths use null to mean unset, so a zero in one of them
 * is a real setting.
 */
#nullable enable

using System;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class ConnectedMemberSettingsDecisionDto_v1 : ValueDto
{
    public override string TypeId => "connected-member-settings-decision";

    public override int Version => 1;

    /// <summary>Nodal connection point id (source key).</summary>
    public int ConnectionPointNodeId { get; set; }

    /// <summary>Optional reference point override for this decision.</summary>
    public ValueDto? ReferencePoint { get; set; }

    /// <summary>Connected member source id (source key).</summary>
    public int MemberSourceId { get; set; }

    /// <summary>Forces origin.</summary>
    public MemberForcesIn ForcesIn { get; set; }

    /// <summary>Forces position.</summary>
    public double ForcesPosition { get; set; }

    /// <summary>Forces position at begin.</summary>
    public double ForcesPositionBegin { get; set; }

    /// <summary>Whether the forces position is set per side.</summary>
    public bool ForcesPositionPerSide { get; set; }

    /// <summary>Analysis forces position (null = unset).</summary>
    public double? AnalysisForcesPosition { get; set; }

    /// <summary>Analysis forces position at begin (null = unset).</summary>
    public double? AnalysisForcesPositionBegin { get; set; }

    /// <summary>Force origin face member source id.</summary>
    public int ForcesFaceMemberSourceId { get; set; }

    /// <summary>Theoretical length in Y (null = unset).</summary>
    public double? TheoreticalLengthY { get; set; }

    /// <summary>Theoretical length in Z (null = unset).</summary>
    public double? TheoreticalLengthZ { get; set; }
}
