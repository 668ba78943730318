/*
 * Value record, version 1, for one split the operator asked for on a source member.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class MemberSplitDecisionDto_v1 : ValueDto
{
    public override string TypeId => "member-split-decision";

    public override int Version => 1;

    public int SourceMemberId { get; set; }

    /// <summary>Distance from the chosen end.</summary>
    public double Distance { get; set; }

    /// <summary>True to measure from the finish end.</summary>
    public bool FromEnd { get; set; }
}
