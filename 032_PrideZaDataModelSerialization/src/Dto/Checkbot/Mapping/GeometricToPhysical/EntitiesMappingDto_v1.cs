/*
 * Record for the geometric-to-physical mapping, version 1: geometric member id to member mapping
 * id, and geometric connection id to connection mapping id.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical;

internal sealed class EntitiesMappingDto_v1 : EntityDto
{
    public override string TypeId => "geometric-to-physical-entities-mapping";

    public override int Version => 1;

    public Dictionary<Guid, Guid>? Members { get; set; }

    public Dictionary<Guid, Guid>? Connections { get; set; }
}
