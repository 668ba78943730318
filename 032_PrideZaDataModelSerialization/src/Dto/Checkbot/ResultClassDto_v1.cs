/*
 * Record for a result class, version 1: its name and description and its items by id. Name is
 * required on load.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class ResultClassDto_v1 : EntityDto
{
    public override string TypeId => "result-class";

    public override int Version => 1;

    public string? Name { get; set; }

    public string? Description { get; set; }

    public List<Guid>? Items { get; set; }
}
