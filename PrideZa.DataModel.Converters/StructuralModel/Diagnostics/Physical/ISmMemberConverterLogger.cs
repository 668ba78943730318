using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;

/// <summary>
/// Structured log of converting one structural-model design member into a physical member.
/// </summary>
public interface ISmMemberConverterLogger : IIdeaStructuredLogger
{
    void MemberStarted(string memberName);
    void MemberSucceeded(Guid id, string memberName, int segmentCount, double rotation, string connectedMemberType);
    void MemberFailed(Exception ex);
}
