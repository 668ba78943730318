/*
 * Record for the geometric-to-analytical mapping, version 1: geometric member id to member
 * mapping id.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

internal sealed class EntitiesMappingDto_v1 : EntityDto
{
    public override string TypeId => "geometric-to-analytical-entities-mapping";

    public override int Version => 1;

    public Dictionary<Guid, Guid>? Members { get; set; }
}
