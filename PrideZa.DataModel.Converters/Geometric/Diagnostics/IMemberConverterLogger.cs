using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of converting one physical member into a geometric member.
/// </summary>
public interface IMemberConverterLogger : IIdeaStructuredLogger
{
    void MemberStarted(Guid sourcePhysMemId);
    void MemberSucceeded(Guid geomMemberId, string memberName, int memberSegmentCount);
    void MemberFailed(Exception ex);
}
