/*
 * Record for a custom conversion, version 1: the source item by type and name, and each target
 * library item as a nullable id.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

internal sealed class CustomConversionDto_v1 : EntityDto
{
    public override string TypeId => "custom-conversion";

    public override int Version => 1;

    public string? SourceTypeDiscriminator { get; set; }

    public string? SourceName { get; set; }

    public Guid? MaterialTarget { get; set; }

    public Guid? CrossSectionTarget { get; set; }

    public Guid? CrossSectionMaterial { get; set; }

    public Guid? CrossSectionMaterialLibraryEntry { get; set; }

    public List<Guid>? CrossSectionWeldMaterials { get; set; }

    public Guid? BoltAssemblyTarget { get; set; }
}
