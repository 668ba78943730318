/*
 * Value record, version 1, for the cross-section the operator chose for one source member.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class MemberCrossSectionDecisionDto_v1 : ValueDto
{
    public override string TypeId => "member-cross-section-decision";

    public override int Version => 1;

    public int SourceMemberId { get; set; }

    public string? CrossSectionName { get; set; }
}
