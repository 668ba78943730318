using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one solid block into a foundation block, with the size it is given.
/// </summary>
public interface IFoundationBlockConverterLogger : IIdeaStructuredLogger
{
    void FoundationBlockStarted(string blockName);
    void FoundationBlockSucceeded(Guid id, string blockName);
    void FoundationBlockSized(string blockName, double width, double height, double depth, double plateWidth, double plateHeight, double offsetLeftRight, double offsetTopBottom);
    void FoundationBlockFailed(Exception ex);
}
