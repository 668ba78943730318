/*
 * Record for an analytical element with its owning member, both as nullable ids, and the portion
 * of it a segment covers, version 1.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

internal sealed class AnalyticalElementReferenceDto_v1 : EntityDto
{
    public override string TypeId => "analytical-element-reference";

    public override int Version => 1;

    public Guid? Element { get; set; }

    public Guid? Member { get; set; }

    public double? PortionStart { get; set; }

    public double? PortionEnd { get; set; }

    public double? CadStart { get; set; }

    public double? CadEnd { get; set; }

    public double? RealCadStart { get; set; }

    public double? RealCadEnd { get; set; }
}
