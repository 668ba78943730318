/*
 * Record for one check of a connection check result, version 1. Name is required on load.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class ConnectionCheckResultItemDto_v1 : EntityDto
{
    public override string TypeId => "connection-check-result-item";

    public override int Version => 1;

    public string? Name { get; set; }

    public bool Passed { get; set; }

    public string? Message { get; set; }

    public bool Skipped { get; set; }

    public double? UtilizationPercent { get; set; }

    public double? BucklingFactor { get; set; }

    public string? Category { get; set; }

    public string? LoadCase { get; set; }
}
