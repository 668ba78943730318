/*
 * Declares the entries of one connection-detection run. Each method is a structured entry whose
 * severity comes from its IdeaLog attribute. DetectionStarted and DetectionFinished carry the
 * run's settings and final counts at Debug level. Rejections, leaks, splits and unassigned
 * components are raised to Error. Joints, members and connections are named by strings throughout;
 * only ComponentUnassigned also takes a numeric source id and a Guid.
 */
using System;
using System.Runtime.CompilerServices;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of one connection-detection run: the strategy and its search settings, the
/// breadth of the model, the per-joint member pick-up and the reason for every exclusion,
/// the decided sub-connections, and the components the detection left outside them.
/// </summary>
public interface IConnectionDetectionLogger : IIdeaStructuredLogger
{
    // --- structured ---------------------------------------------------------------------------------
    [IdeaLog(LogLevel.Debug)]
    void DetectionStarted(string strategy, int memberCount, int componentCount, double tolerance, double componentSearchRadius, double defaultCssHalfSize);
    /// <summary>
    /// Gives three counts: joints, connections, and components left unassigned. The last can be set
    /// against the individual ComponentUnassigned entries.
    /// </summary>
    [IdeaLog(LogLevel.Debug)]
    void DetectionFinished(int jointCount, int connectionCount, int unassignedComponentCount);
    /// <summary>
    /// Captured and Rejected both take endDistance and halfSize; the rejection adds cssHalfExtent.
    /// Captured also records how the member was picked up, as text.
    /// </summary>
    [IdeaLog(LogLevel.Info)]
    void JointMemberCaptured(string joint, string member, string how, double endDistance, double halfSize);
    [IdeaLog(LogLevel.Error)]
    void JointMemberRejected(string joint, string member, double endDistance, double halfSize, double cssHalfExtent);
    [IdeaLog(LogLevel.Error)]
    void JointMemberNotStructural(string joint, string member, string role, bool isContinuous);
    [IdeaLog(LogLevel.Error)]
    void JointMemberLeftOutOfSplice(string joint, string member);
    [IdeaLog(LogLevel.Error)]
    void ConnectedMemberLeaked(string connection, string member);
    /// <summary>
    /// The fused, moved and bridging entries each log a distance next to a gate value, all at Debug
    /// level. The two moved entries also count the components that moved.
    /// </summary>
    [IdeaLog(LogLevel.Debug)]
    void SubJointsFusedByFastenerBeyondGate(string joint, string otherJoint, double distance, double gate);
    [IdeaLog(LogLevel.Debug)]
    void FastenerAssemblyMovedBetweenNodes(string fromJoint, string toJoint, double distance, double gate, int componentCount);
    [IdeaLog(LogLevel.Debug)]
    void WeldAssemblyMovedBetweenNodes(string weld, string fromJoint, string toJoint, double distance, double gate, int componentCount);
    [IdeaLog(LogLevel.Debug)]
    void WeldLeftBridgingNodes(string weld, string joint, string otherJoint, double distance, double gate, string reason);
    [IdeaLog(LogLevel.Error)]
    void PlateRecoveredByReference(string plate, string ownerKind, string joint);
    /// <summary>
    /// The two tie entries give the weld's distance to each of two joints. The pass or reason is
    /// passed as free text.
    /// </summary>
    [IdeaLog(LogLevel.Error)]
    void WeldPlacementNearTie(string weld, string joint, double distance, string otherJoint, double otherDistance, string pass);
    [IdeaLog(LogLevel.Error)]
    void WeldPlacedByPartsAtTie(string weld, string joint, double distance, string otherJoint, double otherDistance, string reason);
    [IdeaLog(LogLevel.Error)]
    void JointDiscardedSingleMember(string connection, string members, int componentCount);
    [IdeaLog(LogLevel.Error)]
    void JointSplit(string connection, int subConnectionCount, string assignment);
    /// <summary>
    /// Records the member, the component count of the bucket that kept it, and how many candidate
    /// buckets there were.
    /// </summary>
    [IdeaLog(LogLevel.Error)]
    void BearingRetainedInLargestBucket(string connection, string member, int bucketComponentCount, int candidateBucketCount);
    [IdeaLog(LogLevel.Error)]
    void ComponentUnassigned(string componentKind, int sourceId, Guid id);
    [IdeaLog(LogLevel.Error)]
    void JointSplitBucket(string connection, string subConnection, string members, string componentKinds);
    /// <summary>
    /// The location is passed as separate x, y and z doubles, as in the converter logger's
    /// ConnectionSucceeded.
    /// </summary>
    [IdeaLog(LogLevel.Error)]
    void DetectedConnectionSummary(string connection, double x, double y, double z, string joint, string members);
}
