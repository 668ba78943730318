/*
 * Translates an insertion point from the interchange model into the internal enum by an explicit
 * case for each member, so the two enums can number their members differently without affecting
 * the result.
 */
using System;
using SyneLin.OpenModel.Model;
using PrideZa.DataModel.Common.Enums;
using RsModel = SyneLin.OpenModel.Model;

namespace PrideZa.DataModel.Converters.Source.Common;
public class InsertionPointsConverter : ISourceModelConverter<RsModel.InsertionPoints, DataModel.Common.Enums.InsertionPoints>
{
    /// <summary>
    /// Returns the mapped value or throws; it has no side effects and no null case, since the input
    /// is a value type.
    /// </summary>
    public DataModel.Common.Enums.InsertionPoints Convert(RsModel.InsertionPoints source)
    {
        // Each of the fourteen cases returns the internal member with the identical name, covering
        // the nine left, middle, right and center positions as well as Top21 through Top32.
        switch (source)
        {
            case RsModel.InsertionPoints.CenterMiddle:
                return DataModel.Common.Enums.InsertionPoints.CenterMiddle;

            case RsModel.InsertionPoints.LeftBottom:
                return DataModel.Common.Enums.InsertionPoints.LeftBottom;

            case RsModel.InsertionPoints.LeftMiddle:
                return DataModel.Common.Enums.InsertionPoints.LeftMiddle;

            case RsModel.InsertionPoints.LeftTop:
                return DataModel.Common.Enums.InsertionPoints.LeftTop;

            case RsModel.InsertionPoints.MiddleBottom:
                return DataModel.Common.Enums.InsertionPoints.MiddleBottom;

            case RsModel.InsertionPoints.MiddleTop:
                return DataModel.Common.Enums.InsertionPoints.MiddleTop;

            case RsModel.InsertionPoints.RightBottom:
                return DataModel.Common.Enums.InsertionPoints.RightBottom;

            case RsModel.InsertionPoints.RightMiddle:
                return DataModel.Common.Enums.InsertionPoints.RightMiddle;

            case RsModel.InsertionPoints.RightTop:
                return DataModel.Common.Enums.InsertionPoints.RightTop;

            case RsModel.InsertionPoints.Top21:
                return DataModel.Common.Enums.InsertionPoints.Top21;

            case RsModel.InsertionPoints.Top22:
                return DataModel.Common.Enums.InsertionPoints.Top22;

            case RsModel.InsertionPoints.Top23:
                return DataModel.Common.Enums.InsertionPoints.Top23;

            case RsModel.InsertionPoints.Top31:
                return DataModel.Common.Enums.InsertionPoints.Top31;

            case RsModel.InsertionPoints.Top32:
                return DataModel.Common.Enums.InsertionPoints.Top32;

            // A value with no case, for instance an integer cast to the enum that names no member,
            // throws NotImplementedException instead of falling back to a default insertion point.
            default:
                throw new NotImplementedException("Unsupported value of InsertionPoints detected.");
        }
    }
}
