/*
 * Record for how a geometric member maps to the analytical model, version 1. Signals, decisions
 * and read points are nested value records; segments and the geometric member are ids.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

internal sealed class MemberMappingDto_v1 : EntityDto
{
    public override string TypeId => "member-mapping";

    public override int Version => 1;

    public MemberMappingType Type { get; set; }

    public MemberSplitMode SplitMode { get; set; }

    /// <summary>Null when the mapping was not scored.</summary>
    public ValueDto? Signals { get; set; }

    public MappingCategory Category { get; set; }

    public MappingReasonCodes ReasonCodes { get; set; }

    public MappingReasonCodes StartReasonCodes { get; set; }

    public MappingReasonCodes EndReasonCodes { get; set; }

    public MemberEndMode StartEndMode { get; set; }

    public MemberEndMode EndEndMode { get; set; }

    public List<ValueDto>? Decisions { get; set; }

    public int DroppedDecisionCount { get; set; }

    public bool DecisionsStale { get; set; }

    public bool Confirmed { get; set; }

    public List<ValueDto>? ConnectionReadPoints { get; set; }

    public List<Guid>? SegmentsToElements { get; set; }

    public Guid? GeometricMember { get; set; }
}
