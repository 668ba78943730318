using System;
using System.Runtime.CompilerServices;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of converting one physical cross-section into
/// the geometric cross-section — its identity (the source
/// physical CSS and the converted geometric CSS), its material, its shape and the custom conversion applied.
/// </summary>
public interface ICssConverterLogger : IIdeaStructuredLogger
{
    // --- structured ---------------------------------------------------------------------------------
    [IdeaLog(LogLevel.Info)]
    void CssStarted(Guid sourcePhysCssId);
    /// <summary>
    /// Overload for a source cross-section identified by an int rather than a Guid.
    /// </summary>
    [IdeaLog(LogLevel.Info)]
    void CssStarted(int sourceStrucCssId);
    [IdeaLog(LogLevel.Info)]
    void CssSucceeded(Guid geomCssId);
    [IdeaLog(LogLevel.Error)]
    void CssFailed(Exception ex);
    [IdeaLog(LogLevel.Info)]
    void Properties(Guid materialId, string userName, Guid ShapeId);
    [IdeaLog(LogLevel.Info)]
    void CustomConversionFound(Guid sourcePhysCssId, string sourceName, bool definedByShape, bool hasCustomTarget, string updatedName, string mprlName);
    /// <summary>
    /// Both applied entries name the resulting cross-section by targetCssId, keyed by the source
    /// Guid.
    /// </summary>
    [IdeaLog(LogLevel.Info)]
    void CustomTargetApplied(Guid sourcePhysCssId, string sourceName, string targetTypeName, Guid targetCssId);
    [IdeaLog(LogLevel.Info)]
    void MprlShapeApplied(Guid sourcePhysCssId, string sourceName, string mprlName, Guid targetCssId);
}
