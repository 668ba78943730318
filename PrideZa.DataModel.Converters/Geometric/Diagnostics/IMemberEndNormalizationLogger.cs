using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of normalizing member ends before connection detection: the run, each end's outcome and the members passing through a joint.
/// </summary>
public interface IMemberEndNormalizationLogger : IIdeaStructuredLogger
{
    void EndNormalizationStarted(int memberCount, double reach);
    void EndNormalizationFinished(int normalized, int pastOwnEnd, int carriesOtherEnd, int heldByAnchor, int spliced, int tooFar, int noCoverage, int noCounterpart, double largestMove);
    void MemberEndNormalization(string memberName, string end, string outcome, double move, double axisGap, string counterpartName);
    void MemberEndPassesThrough(string memberName, double x, double y, double z);
}
