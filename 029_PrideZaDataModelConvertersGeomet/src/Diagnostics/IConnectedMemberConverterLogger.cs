using System;
using System.Runtime.CompilerServices;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of converting one physical connected member into its geometric connected member — its identity
/// (source member and resulting geometric member), whether it is continuous, and its failure.
/// </summary>
public interface IConnectedMemberConverterLogger : IIdeaStructuredLogger
{
    // --- structured ---------------------------------------------------------------------------------
    [IdeaLog(LogLevel.Info)]
    void ConnectedMemberStarted(Guid sourcePhysConMemId);
    [IdeaLog(LogLevel.Info)]
    void ConnectedMemberSucceeded(Guid geomConMemId);
    /// <summary>
    /// Failure is the only Error-level entry here; the other member entries are Info.
    /// </summary>
    [IdeaLog(LogLevel.Error)]
    void ConnectedMemberFailed(Exception ex);
    /// <summary>
    /// Carries only continuity; the member's identity comes from the started and succeeded entries.
    /// </summary>
    [IdeaLog(LogLevel.Info)]
    void ConnectedMemberProps(bool isContinuous);
}
