namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// The cross-section the operator chose for one source member (<c>MemberCrossSection</c> assert).
/// </summary>
/// <param name="SourceMemberId">The source member the cross-section applies to.</param>
/// <param name="CrossSectionName">The name of the chosen cross-section.</param>
public readonly record struct MemberCrossSectionDecision(int SourceMemberId, string CrossSectionName);
