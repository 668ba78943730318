using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics;

/// <summary>
/// Structured log of exporting a project: its start, success with the member and connection counts, failure, and the members whose geometric-to-design mapping was skipped.
/// </summary>
public interface IIdeaExporterLogger : IIdeaStructuredLogger
{
    void ExportStarted(string projectPath);
    void ExportSucceeded(int memberCount, int connectionCount);
    void ExportFailed(Exception ex);
    void MemberMappingSkipped(string geometricMember, string designMember, int geometricSegments, int physicalSegments, int elements);
}
