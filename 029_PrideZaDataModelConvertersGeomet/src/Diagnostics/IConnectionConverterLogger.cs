/*
 * Declares the entries written while one detected connection becomes a geometric connection. Each
 * method is one structured entry whose severity is fixed by its IdeaLog attribute, not chosen by
 * the caller. Most entries take the connection name as their first argument. The start, success,
 * failure and insufficient-parts entries identify the connection by Guid instead. Entries that
 * report a caught exception take it as their last parameter.
 */
using System;
using System.Runtime.CompilerServices;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of converting one detected connection into a geometric connection
/// — its identity (source connection and resulting geometric connection),
/// its location (x, y and z) and the figures of the operations converted or skipped,
/// with the welds, bolt grids and operands that could not be converted.
/// </summary>
public interface IConnectionConverterLogger : IIdeaStructuredLogger
{
    // --- structured ---------------------------------------------------------------------------------
    [IdeaLog(LogLevel.Info)]
    void ConnectionStarted(Guid sourcePhysConId);
    /// <summary>
    /// Declared at Error level although it takes no exception. The end is passed as text, and the
    /// grew and offJoint flags are recorded next to the distance offBy.
    /// </summary>
    [IdeaLog(LogLevel.Error)]
    void MemberEndBodyRestored(string memberName, string end, bool grew, double offBy, bool offJoint);
    [IdeaLog(LogLevel.Info)]
    void ConnectionConversionStarted(string connectionName, Guid detectedConnectionId);
    [IdeaLog(LogLevel.Info)]
    void ConnectionSucceeded(Guid geomConnectionId, string connectionName, int memberCount, double x, double y, double z);
    [IdeaLog(LogLevel.Error)]
    void ConnectionFailed(Exception ex);
    /// <summary>
    /// This entry and WeldBuildThrew are the only Critical entries, and the only ones that take
    /// both a connection name and the caught exception. ConnectionFailed takes the exception alone,
    /// at Error level.
    /// </summary>
    [IdeaLog(LogLevel.Critical)]
    void OperationConversionThrew(string connectionName, string operationKind, string detail, Exception ex);
    [IdeaLog(LogLevel.Critical)]
    void WeldBuildThrew(string connectionName, string weldName, string stage, Exception ex);
    /// <summary>
    /// The summary gives one plain int count per kind. It is declared at Error level, so it stays
    /// visible when Info and Debug entries are filtered out.
    /// </summary>
    [IdeaLog(LogLevel.Error)]
    void ConnectionConversionSummary(string connectionName, int totalOperations, int welds, int plates, int fastenerGrids, int members);
    /// <summary>
    /// Identifies the entity by a kind string and its Guid rather than by connection name.
    /// </summary>
    [IdeaLog(LogLevel.Warning)]
    void ReuseEntityNotSeededNotStored(string entityKind, Guid entityId);
    /// <summary>
    /// The two insufficient-connected-parts skips name the connection and the bolt grid or weld by
    /// Guid. They record the connected-part count at Debug level.
    /// </summary>
    [IdeaLog(LogLevel.Debug)]
    void BoltGridSkippedInsufficientConnectedParts(Guid connectionId, Guid boltGridId, int connectedPartsCount);
    [IdeaLog(LogLevel.Debug)]
    void WeldSkippedInsufficientConnectedParts(Guid connectionId, Guid weldId, int connectedPartsCount);
    [IdeaLog(LogLevel.Debug)]
    void WeldSkippedDuplicate(string connectionName, string weldName);
    [IdeaLog(LogLevel.Debug)]
    void WeldSkippedWithoutSize(string connectionName, string weldName, string parts);
    [IdeaLog(LogLevel.Debug)]
    void WeldCarriedByCut(string connectionName, string weldName, string cutName);
    [IdeaLog(LogLevel.Debug)]
    void WeldNotCarriedByCut(string connectionName, string weldName, string reason);
    /// <summary>
    /// Carries both the previous and the applied throat along with the kept and thinnest weld
    /// names, so the change can be read from the entry alone.
    /// </summary>
    [IdeaLog(LogLevel.Warning)]
    void WeldDuplicateThroatReduced(string connectionName, string keptWeldName, string thinnestWeldName, double previousThroat, double appliedThroat);
    [IdeaLog(LogLevel.Warning)]
    void WeldSkippedNotWeldable(string connectionName, string weldName, string parts, string reason);
    [IdeaLog(LogLevel.Warning)]
    void FastenerGridMissingOperands(string connectionName, string operationName, int sourcePartCount, int mappedTargetCount);
    /// <summary>
    /// Records the gap together with the tolerance and the parts text, at Warning level.
    /// </summary>
    [IdeaLog(LogLevel.Warning)]
    void WeldSkippedOperandsOutOfReach(string connectionName, string weldName, string parts, double gap, double tolerance);
    [IdeaLog(LogLevel.Warning)]
    void FastenerGridForeignPlateOperand(string connectionName, string operationName, int operandSourceId);
    /// <summary>
    /// This entry and the weld-line entries up to WeldLinesMerged are all declared at Error level.
    /// WeldBuiltFromLines, which follows them, is Info.
    /// </summary>
    [IdeaLog(LogLevel.Error)]
    void WeldOrderUnresolved(string connectionName, string weldName, string detail);
    [IdeaLog(LogLevel.Error)]
    void WeldLinesNotUsed(string connectionName, string weldName, string reason);
    [IdeaLog(LogLevel.Error)]
    void WeldEdgeIndexNotDerived(string connectionName, string weldName, string edgePlate, string surfacePlate);
    [IdeaLog(LogLevel.Error)]
    void WeldLinesOffEdgeSegments(string connectionName, string weldName, int lineCount, string edgePlate, string surfacePlate);
    [IdeaLog(LogLevel.Error)]
    void WeldEdgePlateHasNoWeldableSegment(string connectionName, string weldName, string edgePlate, string surfacePlate);
    [IdeaLog(LogLevel.Error)]
    void WeldLinesMerged(string connectionName, string keptWeldName, string mergedWeldName, string weldType, double throat);
    [IdeaLog(LogLevel.Info)]
    void WeldBuiltFromLines(string connectionName, string weldName, int lineCount, int groupCount);
    [IdeaLog(LogLevel.Debug)]
    void WeldIntermittentApproximated(string connectionName, string weldName, string approximation);
    [IdeaLog(LogLevel.Info)]
    void WeldOperandsBuilt(string connectionName, string weldName, string edgePart, string surfacePart, string edgeTarget, string surfaceTarget);
    /// <summary>
    /// The three operand-correction entries are all Error level, whether or not the operand was
    /// corrected. The not-corrected case records a continuation text in place of a corrected
    /// member.
    /// </summary>
    [IdeaLog(LogLevel.Error)]
    void WeldPlateOperandCorrected(string connectionName, string weldName, string declaredPlate, string correctedPlate);
    [IdeaLog(LogLevel.Error)]
    void WeldMemberOperandCorrected(string connectionName, string weldName, string declaredMember, string correctedMember);
    [IdeaLog(LogLevel.Error)]
    void WeldMemberOperandNotCorrected(string connectionName, string weldName, string declaredMember, string continuation);
    [IdeaLog(LogLevel.Info)]
    void WeldPlacementResolved(string connectionName, string weldName, string placement, string reason, string measurement);
    [IdeaLog(LogLevel.Info)]
    void WeldMemberCutResolved(string connectionName, string weldName, string reading, string measurement);
    /// <summary>
    /// Pairs the plate and member names with the edge index, the segment count, the plateIsCut flag
    /// and a free-text measurement.
    /// </summary>
    [IdeaLog(LogLevel.Info)]
    void WeldPlateEdgeOnTubeWall(string connectionName, string weldName, string plateName, string memberName, int edgeIndex, int segmentCount, bool plateIsCut, string measurement);
    [IdeaLog(LogLevel.Error)]
    void OperationTargetOutsideConnection(string connectionName, string operationName, string operationType, string targetType, string referencedType, Guid referencedId);
    /// <summary>
    /// The only entry with neither a connection name nor a Guid. It pairs a type name with a name
    /// at Info level.
    /// </summary>
    [IdeaLog(LogLevel.Info)]
    void OperationNamed(string typeName, string name);
}
