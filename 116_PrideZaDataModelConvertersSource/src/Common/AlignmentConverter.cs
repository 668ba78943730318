/*
 * Translates an alignment value from the interchange model into the internal alignment enum one
 * member at a time, mostly under the same name, with the source's plural "Axes" members landing on
 * singular "Axis" members.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyneLin.OpenModel.Model;
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Converters.Source.Common;
public class AlignmentConverter : ISourceModelConverter<SyneLin.OpenModel.Model.Alignment, DataModel.Common.Enums.Alignment>
{
    public DataModel.Common.Enums.Alignment Convert(SyneLin.OpenModel.Model.Alignment source)
    {
        // Matching by named case rather than casting means the two enums may number their members
        // differently.
        switch (source)
        {
            case SyneLin.OpenModel.Model.Alignment.AboveAxes:
                return DataModel.Common.Enums.Alignment.AboveAxis;

            case SyneLin.OpenModel.Model.Alignment.BelowAxes:
                return DataModel.Common.Enums.Alignment.BelowAxis;

            case SyneLin.OpenModel.Model.Alignment.CenterOfGravity:
                return DataModel.Common.Enums.Alignment.CenterOfGravity;

            case SyneLin.OpenModel.Model.Alignment.LeftOfAxes:
                return DataModel.Common.Enums.Alignment.LeftOfAxis;

            case SyneLin.OpenModel.Model.Alignment.LeftTopCorner:
                return DataModel.Common.Enums.Alignment.LeftTopCorner;

            case SyneLin.OpenModel.Model.Alignment.MidLeft:
                return DataModel.Common.Enums.Alignment.MidLeft;

            case SyneLin.OpenModel.Model.Alignment.MidRight:
                return DataModel.Common.Enums.Alignment.MidRight;

            case SyneLin.OpenModel.Model.Alignment.RightOfAxes:
                return DataModel.Common.Enums.Alignment.RightOfAxis;

            case SyneLin.OpenModel.Model.Alignment.RightTopCorner:
                return DataModel.Common.Enums.Alignment.RightTopCorner;

            // Any value without a case, such as an integer cast to the enum that names no member,
            // throws NotImplementedException instead of yielding a default alignment.
            default:
                throw new NotImplementedException("Unsupported value of Alignment was detected.");
        }
    }
}
