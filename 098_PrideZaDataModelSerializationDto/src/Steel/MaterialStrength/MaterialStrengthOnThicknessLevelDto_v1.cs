/*
 * A public ValueDto, version 1, holding MaxThickness with Fy, Fu and F. Because it is a ValueDto,
 * it can be stored in StrengthLevels.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Steel.MaterialStrength;

public sealed class MaterialStrengthOnThicknessLevelDto_v1 : ValueDto
{
    public override string TypeId => "materials-material-strength-on-thickness-level";
    public override int Version => 1;

    public double MaxThickness { get; set; }

    public double Fy { get; set; }

    public double Fu { get; set; }

    public double F { get; set; }
}
