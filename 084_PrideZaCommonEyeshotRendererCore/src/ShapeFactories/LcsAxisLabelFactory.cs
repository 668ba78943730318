/*
 * Places an "X", "Y" and "Z" text label in the axis colour just past the tip of each coordinate
 * axis.
 */
using PrideZa.Geometry;
using System.Collections.Generic;
using PrideZa.Common.Presentation3D.Styles;

namespace PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;

public readonly record struct LcsAxisLabel(
    string Text,
    Point3D Position,
    System.Drawing.Color Color);

public static class LcsAxisLabelFactory
{
    private const string AxisXName = "X";
    private const string AxisYName = "Y";
    private const string AxisZName = "Z";

    public static IReadOnlyList<LcsAxisLabel> Create(double axisLength, double originOffsetX)
    {
        // Labels sit 20% beyond the axis length, so axis length 2 gives 2.4.
        double labelPosition = axisLength * 1.2;

        // Every label shares x = originOffsetX plus its own offset, so the whole set moves along X
        // together.
        return
        [
            new LcsAxisLabel(
                AxisXName,
                new Point3D(originOffsetX + labelPosition, 0, 0),
                LcsAxisColors.AxisX),

            new LcsAxisLabel(
                AxisYName,
                new Point3D(originOffsetX, labelPosition, 0),
                LcsAxisColors.AxisY),

            new LcsAxisLabel(
                AxisZName,
                new Point3D(originOffsetX, 0, labelPosition),
                LcsAxisColors.AxisZ)
        ];
    }
}
