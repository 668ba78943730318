/*
 * Record for one geometric member segment and the analytical element references it maps to,
 * version 1.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

internal sealed class MemberSegmentToElementsDto_v1 : EntityDto
{
    public override string TypeId => "geometric-to-analytical-member-segment-to-elements";

    public override int Version => 1;

    public Guid? Segment { get; set; }

    public List<Guid>? Elements { get; set; }
}
