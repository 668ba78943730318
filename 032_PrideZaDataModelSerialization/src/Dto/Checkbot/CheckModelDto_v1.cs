/*
 * Record for a check model, version 1. Each linked source, geometry and map is a nullable id,
 * connection checks are an id-to-id dictionary, and result classes and conversion applications are
 * id lists. Only Alignment is held as a nested value record.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class CheckModelDto_v1 : EntityDto
{
    public override string TypeId => "check-model";

    public override int Version => 1;

    public Guid? AnalyticalSource { get; set; }

    public Guid? PhysicalSource { get; set; }

    public Guid? CheckGeometry { get; set; }

    public Guid? GeometricToPhysicalMap { get; set; }

    public Guid? GeometricToAnalyticalMap { get; set; }

    public Guid? PhysicalToAnalyticalMap { get; set; }

    public Dictionary<Guid, Guid>? ConnectionChecks { get; set; }

    public List<Guid>? ResultClasses { get; set; }

    /// <summary>
    /// Custom conversion applications for this check model.
    /// </summary>
    public List<Guid>? CustomConversionApplications { get; set; }

    public ValueDto? Alignment { get; set; }
}
