/*
 * Value record, version 1, for one measurement a mapping decision was made by.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

public sealed class MappingDecisionMetricDto_v1 : ValueDto
{
    public override string TypeId => "mapping-decision-metric";

    public override int Version => 1;

    public MappingDecisionMetricKind Kind { get; set; }

    public double Value { get; set; }

    /// <summary>Key of the subject measured; null for the decision as a whole.</summary>
    public string? SubjectKey { get; set; }
}
