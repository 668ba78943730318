/*
 * Value record, version 1, for the member position the operator chose for one source member; the
 * position is a nested value record.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class MemberPositionDecisionDto_v1 : ValueDto
{
    public override string TypeId => "member-position-decision";

    public override int Version => 1;

    public int SourceMemberId { get; set; }

    public ValueDto? Position { get; set; }
}
