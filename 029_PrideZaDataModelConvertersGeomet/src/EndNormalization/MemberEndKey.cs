using System;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>Which of a member's ends.</summary>
public readonly record struct MemberEndKey(Guid MemberId, bool AtStart);
