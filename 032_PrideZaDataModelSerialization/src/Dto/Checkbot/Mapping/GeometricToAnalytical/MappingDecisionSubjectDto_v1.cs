/*
 * Value record, version 1, for one item a mapping decision is about. Id is plain data, not a
 * reference.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

public sealed class MappingDecisionSubjectDto_v1 : ValueDto
{
    public override string TypeId => "mapping-decision-subject";

    public override int Version => 1;

    public MappingDecisionSubjectKind Kind { get; set; }

    public Guid Id { get; set; }

    public string? Key { get; set; }

    public MappingDecisionSubjectRole Role { get; set; }
}
