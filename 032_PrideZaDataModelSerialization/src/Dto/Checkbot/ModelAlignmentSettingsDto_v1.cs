/*
 * Value record, version 1, for the values the user supplied to remove a model misalignment.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class ModelAlignmentSettingsDto_v1 : ValueDto
{
    public override string TypeId => "model-alignment-settings";

    public override int Version => 1;

    public double TranslationX { get; set; }

    public double TranslationY { get; set; }

    public double TranslationZ { get; set; }

    public double RotationZ { get; set; }
}
