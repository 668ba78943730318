/*
 * Record for the physical-to-analytical mapping, version 1: physical member id to member mapping
 * id.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.PhysicalToAnalytical;

internal sealed class EntitiesMappingDto_v1 : EntityDto
{
    public override string TypeId => "physical-to-analytical-entities-mapping";

    public override int Version => 1;

    public Dictionary<Guid, Guid>? Members { get; set; }
}
