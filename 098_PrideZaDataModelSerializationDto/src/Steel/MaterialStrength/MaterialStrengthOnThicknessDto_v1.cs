/*
 * An EntityDto, version 1, whose only data is the StrengthLevels list.
 */
using PrideZa.DataModel.Common;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Steel.MaterialStrength;

internal sealed class MaterialStrengthOnThicknessDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-strength-on-thickness";
    public override int Version => 1;

    /// <summary>
    /// Left null until assigned, since no initializer creates an empty list. Items are typed as the
    /// base ValueDto.
    /// </summary>
    public List<ValueDto> StrengthLevels { get; set; }
}
