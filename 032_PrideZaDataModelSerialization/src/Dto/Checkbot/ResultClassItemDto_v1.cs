/*
 * Record for one load item of a result class, version 1, held as a nullable id.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class ResultClassItemDto_v1 : EntityDto
{
    public override string TypeId => "result-class-item";

    public override int Version => 1;

    public Guid? LoadItem { get; set; }
}
