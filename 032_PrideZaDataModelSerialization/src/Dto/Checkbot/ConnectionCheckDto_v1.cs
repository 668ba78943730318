/*
 * Record for a connection check, version 1. The connection and the result class are nullable ids,
 * and the results hold one id per analysis type, so each ConnectionAnalysisType maps to at most
 * one result.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Checkbot;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class ConnectionCheckDto_v1 : EntityDto
{
    public override string TypeId => "connection-check";

    public override int Version => 1;

    public Guid? Connection { get; set; }

    public Dictionary<ConnectionAnalysisType, Guid>? Results { get; set; }

    public Guid? ResultClass { get; set; }

    /// <summary>
    /// Deselected load effects are kept as strings, not as entity ids, and identification details
    /// are stored inline.
    /// </summary>
    public List<string>? DeselectedLoadEffects { get; set; }

    public string? ProjectSettingsSerialization { get; set; }

    public bool IdentificationShared { get; set; }

    public string? IdentificationName { get; set; }

    public string? IdentificationNumber { get; set; }

    public string? IdentificationAuthor { get; set; }

    public string? IdentificationDescription { get; set; }

    public DateTime? IdentificationDate { get; set; }
}
