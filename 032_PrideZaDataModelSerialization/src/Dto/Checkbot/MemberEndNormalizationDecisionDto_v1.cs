/*
 * Value record, version 1, for the operator's answer for one conflicting end of one member.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class MemberEndNormalizationDecisionDto_v1 : ValueDto
{
    public override string TypeId => "member-end-normalization-decision";

    public override int Version => 1;

    public int SourceMemberId { get; set; }

    /// <summary>True for the start end, false for the finish end.</summary>
    public bool AtStart { get; set; }

    public MemberEndNormalizationChoice Choice { get; set; }
}
