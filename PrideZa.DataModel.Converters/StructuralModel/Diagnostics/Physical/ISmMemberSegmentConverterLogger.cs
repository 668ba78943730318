using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;

/// <summary>
/// Structured log of converting one structural-model element into a physical member segment.
/// </summary>
public interface ISmMemberSegmentConverterLogger : IIdeaStructuredLogger
{
    void MemberSegmentStarted(string elementName);
    void MemberSegmentSucceeded(Guid id, string elementName, string insertionPoint);
    void MemberSegmentFailed(Exception ex);
}
