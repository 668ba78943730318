/*
 * Record for one use of a custom conversion, version 1: the source item and the geometric item
 * it produced, as nullable ids.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class CustomConversionApplicationDto_v1 : EntityDto
{
    public override string TypeId => "custom-conversion-application";

    public override int Version => 1;

    public Guid? Source { get; set; }

    public Guid? GeometricInstance { get; set; }
}
