/*
 * Record for the outcome of one analysis of a connection check, version 1. The result items are
 * held by id, in order.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Checkbot;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class ConnectionCheckResultDto_v1 : EntityDto
{
    public override string TypeId => "connection-check-result";

    public override int Version => 1;

    public ConnectionAnalysisType AnalysisType { get; set; }

    public bool Passed { get; set; }

    public double? MaxUtilizationPercent { get; set; }

    /// <summary>The error the analysis stopped on; null when it ran.</summary>
    public string? Error { get; set; }

    /// <summary>Version of the connection input the analysis ran on; required on load.</summary>
    public string? InputVersion { get; set; }

    public List<Guid>? Checks { get; set; }
}
