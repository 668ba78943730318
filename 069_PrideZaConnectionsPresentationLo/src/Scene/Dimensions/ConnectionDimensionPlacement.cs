using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using CI;
using CI.Common.UnitConverters;
using CI.Geometry3D;
using PrideZa.SteelCommon.Scene3D.Dimensions;

namespace PrideZa.Connections.PresentationLogic.Scene.Dimensions;

/// <summary>
/// Turns geometry informations of an open operation's dimension into the scene drawing of that dimension. <br/>
/// The imported <see cref="ConnectionDimension"/>s tell the geometry: which extension lines go into which
/// layers, the value of each segment, the center and the vectors of an angular one. <br/>
/// Where a value is written, the end and the direction of a dimension line, the offsets apart of which the
/// parts of a linear dimension are placed and the size of the drawing are decided here.
/// </summary>
public static class ConnectionDimensionPlacement
{
    private const double ArrowSize = 0.01;
    private const double TextHeight = -0.01;
    private const double MinSegmentLength = 0.001;
    private const double MinSegmentToArrowRatio = 2.5d;
    private const double ArrowLengthTolerance = 1.0E-9d;

    /// <summary>
    /// With TextHeight -0.01 this is max(0.02, 0.006) = 0.02, the distance between the dimension
    /// lines of neighbouring layers.
    /// </summary>
    private static readonly double LayerSpacing = Math.Max(Math.Abs(TextHeight * 2d), 0.006);

    /// <summary>
    /// Largest angle, in radians, between two neighbouring points of a flattened arc.
    /// </summary>
    private const double MaxArcStep = 5d * Math.PI / 180d;

    /// <summary>
    /// How one value of a linear dimension is turned into the string that is drawn.
    /// </summary>
    private static readonly IValueConverter LengthConverter = new PLConverter();

    /// <summary>
    /// How the value of an angular dimension is turned into the string which is drawn.
    /// </summary>
    private static readonly IValueConverter AngleValueConverter = new AngleConverter();

    /// <summary>
    /// Builds the drawing of the given dimension.
    /// </summary>
    /// <param name="dimension">Dimension of a connection's operation, in its connection coordinates</param>
    /// <returns>Drawing, which can be empty if the dimension cannot be drawn</returns>
    /// <exception cref="ArgumentException">When the dimension is of a kind that is not known</exception>
    public static ConnectionDimensionDrawing Create(ConnectionDimension dimension)
    {
        if (dimension is LinearDimension linearDimension)
        {
            return CreateLinear(linearDimension);
        }
        if (dimension is AngularDimension angularDimension)
        {
            return CreateAngular(angularDimension);
        }

        // A null dimension also ends here, with an empty kind name, rather than a
        // NullReferenceException.
        throw new ArgumentException($"Unknown dimension kind {dimension?.GetType().Name}", nameof(dimension));
    }

    /// <summary>
    /// Cuts the given arc into the points which follow it, the arc's <c>StartPoint</c> first. <br/>
    /// Neighbouring points are at most <see cref="MaxArcStep"/> apart.
    /// </summary>
    /// <param name="arc">Arc of an angular dimension, in scene coordinates</param>
    /// <returns>Points which follow the arc, the first one being the starting one</returns>
    public static IReadOnlyList<Geometry.Point3D> FlattenArc(Geometry.ArcSegment3D arc)
    {
        List<Geometry.Point3D> points = [arc.StartPoint];
        AppendArcPoints(points, arc.Center, arc.StartPoint, arc.IntermedPoint);
        AppendArcPoints(points, arc.Center, arc.IntermedPoint, arc.EndPoint);
        return points;
    }

    #region Private methods

    #region Linear dimension

    /// <summary>
    /// Creates the drawing of a linear dimension following the lines and extension lines, <br/>
    /// and marking the arrows and the position of the value of each part.
    /// </summary>
    /// <param name="dimension">Linear dimension of a connection's operation, in its connection coordinates</param>
    /// <returns>Drawing, which can be empty if the dimension cannot be drawn</returns>
    private static ConnectionDimensionDrawing CreateLinear(LinearDimension dimension)
    {
        IList<IList<IPoint3D>> layers = dimension.DimensionGeometry;
        // A dimension with no points in its first layer or without an LCS draws nothing.
        if (layers == null || layers.Count == 0 || layers[0].Count == 0 || dimension.LCS == null)
        {
            return ConnectionDimensionDrawing.Empty;
        }

        // Only the ends of the first layer and the x axis are checked for NaN.
        if (CI.Extension.IsNaN(layers[0][0]) ||
            CI.Extension.IsNaN(layers[0][^1]) ||
            GeomOperation.IsNaN(dimension.LCS.AxisX))
        {
            return ConnectionDimensionDrawing.Empty;
        }

        // The axes are normalized so that coordinates in this system keep the lengths of the
        // connection coordinates.
        Matrix44 lcs = new Matrix44(
            dimension.LCS.AxisX.Normalize,
            dimension.LCS.AxisY.Normalize,
            dimension.LCS.AxisZ.Normalize);
        // The origin moves to the outermost point, so y = 0 is the baseline that DimensionPosition
        // and the layer offsets are measured from. When no point is found, the origin stays as
        // constructed.
        IPoint3D baselinePoint = FindBaseline(dimension, lcs);
        if (baselinePoint != null)
        {
            lcs.Origin = baselinePoint;
        }

        DrawingBuilder drawing = new();

        LinearPlacement placement = new(lcs, dimension, layers.Count, drawing);
        for (int l = 0; l < layers.Count; l++)
        {
            //the points of a layer: their order is not really given
            List<IPoint3D> layerPoints = layers[l]
                .Select((IPoint3D point) =>
                {
                    return lcs.TransformToLCS(point);
                })
                .OrderBy((IPoint3D point) =>
                {
                    // Ordered along the dimension axis, so consecutive points bound the segments.
                    return point.X;
                })
                .ToList();

            placement.AddLayer(layerPoints, l);
        }

        return drawing.Build();
    }

    /// <summary>
    /// Finds the point lying farthest on the side of the dimension line: the one with the largest y in
    /// <paramref name="lcs"/>, or the smallest one when the dimension is on the opposite side. <br/>
    /// Collision points and the points of all layers are considered.
    /// </summary>
    /// <param name="dimension">Linear dimension, which can specify a collision point</param>
    /// <param name="lcs">Transformation from <see cref="LinearDimension.LCS"/>, which is to be used for finding
    /// extension points outside of the dimension line</param>
    /// <returns>Point from the baseline, which can be <c>null</c></returns>
    private static IPoint3D FindBaseline(LinearDimension dimension, IMatrix44 lcs)
    {
        // A null CollisionPoints list counts as empty.
        IEnumerable<IPoint3D> collisionPoints = (dimension.CollisionPoints ?? new List<IPoint3D>())
            .Concat(dimension.DimensionGeometry.SelectMany((IList<IPoint3D> layer) => layer));

        // Sentinels far outside any coordinate, so the first point always replaces both. On ties,
        // the earlier point is kept.
        double maxY = -9e+99;
        double minY = 9e+99;
        IPoint3D farthest = null;
        IPoint3D nearest = null;

        foreach (IPoint3D point in collisionPoints)
        {
            double y = lcs.TransformToLCS(point).Y;
            //on its own side of the dimension line
            if (y > maxY)
            {
                farthest = point;
                maxY = y;
            }
            //on the opposite one
            if (y < minY)
            {
                nearest = point;
                minY = y;
            }
        }

        return dimension.OppositeSide ? nearest : farthest;
    }

    #endregion

    #region Angular dimension

    /// <summary>
    /// Creates the drawing of an angular dimension following the arc between its radial lines.
    /// </summary>
    /// <param name="dimension">Angular dimension of a connection's operation, in its connection coordinates</param>
    /// <returns>Drawing, which can be empty if the dimension cannot be drawn</returns>
    private static ConnectionDimensionDrawing CreateAngular(AngularDimension dimension)
    {
        // Only dimensions with a non-zero angle and a normal along +Y are drawn. A normal along -Y
        // gives an angle of π and is dropped too.
        if (dimension.Angle.IsZero(ArrowLengthTolerance) ||
            !GeomOperation.GetAngle(dimension.NormalVector, new Vector3D(0d, 1d, 0d)).IsZero(ArrowLengthTolerance))
        {
            return ConnectionDimensionDrawing.Empty;
        }

        Vector3D normalVector = dimension.NormalVector;
        Vector3D tempVect = (Point3D)dimension.BeginPoint - (Point3D)dimension.CenterPoint;
        // Turning by half the angle gives the middle of the arc, which serves as the arc's
        // intermediate point and as the anchor of the value.
        Vector3D direction = GeomOperation.Rotate(tempVect, normalVector, dimension.Angle / 2);
        Vector3D secondDirection = GeomOperation.Rotate(tempVect, normalVector, dimension.Angle);
        Point3D resultPoint = new Point3D(
            direction.DirectionX + dimension.CenterPoint.X,
            direction.DirectionY + dimension.CenterPoint.Y,
            direction.DirectionZ + dimension.CenterPoint.Z);
        Point3D secondResultPoint = new Point3D(
            secondDirection.DirectionX + dimension.CenterPoint.X,
            secondDirection.DirectionY + dimension.CenterPoint.Y,
            secondDirection.DirectionZ + dimension.CenterPoint.Z);

        DrawingBuilder drawing = new();

        var arc = new ArcSegment3D(dimension.BeginPoint, resultPoint, secondResultPoint);
        if (GeomOperation.IsValid(arc))
        {
            // If the arc is invalid, only the arc is left out; the extension lines, arrows and
            // value are still drawn.
            drawing.Arcs.Add(new Geometry.ArcSegment3D(ToScene(arc.StartPoint), ToScene(arc.IntermedPoint), ToScene(arc.EndPoint)));
        }

        AddRadialExtensionLine(drawing, tempVect, dimension.BeginPoint);
        AddRadialExtensionLine(drawing, secondDirection, secondResultPoint);

        // Arcs shorter than 0.025, the same length as the linear arrow threshold, get both arrows
        // turned by half a turn so they sit outside the arc.
        double correction = GeomOperation.GetLength(arc) < 0.025 ? Math.PI : 0d;
        Vector3D xVector = (tempVect * normalVector).Normalize;
        Matrix44 beginLcs = new Matrix44(dimension.BeginPoint, xVector, tempVect.Normalize);
        // Copied before the correction turns the first frame, so the second frame starts from the
        // unturned one.
        Matrix44 secondLcs = new Matrix44(beginLcs);

        beginLcs.Rotate(correction, beginLcs.AxisZ);
        AddArrow(drawing, beginLcs, 0d, 0d, 1d);

        secondLcs.Origin = secondResultPoint;
        // The angle turns the frame to the end of the arc. The extra half turn makes this arrow
        // face the opposite way to the first.
        secondLcs.Rotate(dimension.Angle + Math.PI + correction, secondLcs.AxisZ);
        AddArrow(drawing, secondLcs, 0d, 0d, 1d);

        // The absolute value is written first, then the converter's result for the signed angle
        // with "signOnly" is appended. A null result adds nothing, and an empty label is dropped.
        string value = AngleValueConverter.Convert(Math.Abs(dimension.Angle), typeof(double), null, CultureInfo.CurrentCulture) as string;
        value += AngleValueConverter.Convert(dimension.Angle, typeof(double), "signOnly", CultureInfo.CurrentCulture) as string;
        drawing.AddLabel(resultPoint, value);

        return drawing.Build();
    }

    /// <summary>
    /// Draws a short extension line along the radial direction through the given point:
    /// from half an arrow beyond the point to one and a half arrows before it.
    /// </summary>
    /// <param name="drawing">Drawing being filled</param>
    /// <param name="centerToPoint">Direction of the point, <paramref name="point"/>, from the center of the angle</param>
    /// <param name="point">Point, where the arrow of the line is drawn</param>
    private static void AddRadialExtensionLine(DrawingBuilder drawing, Vector3D centerToPoint, IPoint3D point)
    {
        Vector3D unitDirection = new Vector3D(centerToPoint).Normalize;
        Point3D tail = new Point3D(
            point.X + (unitDirection.DirectionX * ArrowSize * 0.5),
            point.Y + (unitDirection.DirectionY * ArrowSize * 0.5),
            point.Z + (unitDirection.DirectionZ * ArrowSize * 0.5));
        Point3D head = new Point3D(
            point.X - (unitDirection.DirectionX * ArrowSize * 1.5),
            point.Y - (unitDirection.DirectionY * ArrowSize * 1.5),
            point.Z - (unitDirection.DirectionZ * ArrowSize * 1.5));

        drawing.AddLine(tail, head);
    }

    #endregion

    /// <summary>
    /// Adds one arrow pointing at the given place in scene coordinates.
    /// </summary>
    /// <param name="drawing">Drawing being filled</param>
    /// <param name="lcs">Local coordinate system the arrow is drawn in</param>
    /// <param name="x">x of the tip of the arrow in <paramref name="lcs"/></param>
    /// <param name="y">y of the tip of the arrow in <paramref name="lcs"/></param>
    /// <param name="direction">1 or -1, towards which the tail of the arrow is pointing</param>
    private static void AddArrow(DrawingBuilder drawing, IMatrix44 lcs, double x, double y, double direction)
    {
        // The cast to float rounds before scaling, giving about 0.002, half the width of the
        // arrow's base.
        double halfArrowSize = (float)Math.Abs(ArrowSize) * 0.2;

        IPoint3D point1 = new Point3D(x, y, 0);
        IPoint3D point2 = new Point3D(x + (direction * Math.Abs(ArrowSize)), y + halfArrowSize, 0);
        IPoint3D point3 = new Point3D(x + (direction * Math.Abs(ArrowSize)), y - halfArrowSize, 0);

        drawing.Arrows.Add(new ConnectionDimensionArrow(
            ToScene(lcs.TransformToGCS(point1)),
            ToScene(lcs.TransformToGCS(point2)),
            ToScene(lcs.TransformToGCS(point3))));
    }

    /// <summary>
    /// Appends the points in between of the arc between <paramref name="from"/> and <paramref name="to"/>:
    /// at most <see cref="MaxArcStep"/> apart, <paramref name="to"/> being the last one.
    /// </summary>
    private static void AppendArcPoints(List<Geometry.Point3D> points, Geometry.Point3D center, Geometry.Point3D from, Geometry.Point3D to)
    {
        Geometry.Vector3D startVector = from - center;
        Geometry.Vector3D endVector = to - center;

        // The arc from start to end alone could bulge to either side; walking through the
        // intermediate point fixes which one, so each half is flattened separately.
        double angle = Math.Atan2(~(startVector * endVector), startVector | endVector);

        // At least one step, so the end point is always appended. For example, 90° gives 18 steps
        // of 5°, and an angle of zero gives one step with no points in between.
        int steps = Math.Max(1, (int)Math.Ceiling(angle / MaxArcStep));
        double sine = Math.Sin(angle);

        // Starts at 1 and stops before steps: the start point is already in the list and the end
        // point is added after the loop, so no point is added twice.
        for (int i = 1; i < steps; i++)
        {
            double position = (double)i / steps;
            // Weighting by sin((1-t)·angle)/sin(angle) and sin(t·angle)/sin(angle) keeps the
            // points equally spaced in angle and on the circle when both vectors have the same
            // radius.
            points.Add(center +
                (startVector * (Math.Sin((1d - position) * angle) / sine)) +
                (endVector * (Math.Sin(position * angle) / sine)));
        }

        points.Add(to);
    }

    private static Geometry.Point3D ToScene(IPoint3D point)
    {
        return new Geometry.Point3D(point.X, point.Y, point.Z);
    }

    #endregion

    /// <summary>
    /// Places the layers of a linear dimension: their dimension lines, extension lines, arrows and values.
    /// </summary>
    private sealed class LinearPlacement
    {
        private IMatrix44 lcs;
        private LinearDimension dimension;
        private int layerCount;
        private DrawingBuilder drawing;
        private readonly double side;

        public LinearPlacement(IMatrix44 lcs, LinearDimension dimension, int layerCount, DrawingBuilder drawing)
        {
            this.lcs = lcs;
            this.dimension = dimension;
            this.layerCount = layerCount;
            this.drawing = drawing;
            side = this.dimension.OppositeSide ? -1d : 1d;
        }

        /// <summary>
        /// Adds the segments of one layer.
        /// </summary>
        /// <param name="points">Points of the layer in the dimension's coordinates, ordered by x</param>
        /// <param name="layer">Index of the layer</param>
        public void AddLayer(List<IPoint3D> points, int layer)
        {
            IPoint3D first = null;
            IPoint3D previous = null;
            for (int i = 0; i < points.Count; i++)
            {
                IPoint3D point = points[i];
                if (i == 0)
                {
                    first = point;
                }

                // Outer extension lines are drawn once per layer, at its first and last x, and
                // only when the layer spans more than MinSegmentLength.
                if (i == points.Count - 1 && Math.Abs(first.X - point.X) > MinSegmentLength)
                {
                    AddOuterExtensionLine(first.X);
                    AddOuterExtensionLine(point.X);
                }

                // A point closer than MinSegmentLength to the previous one adds no segment, but it
                // still becomes the previous point.
                if (i != 0 && Math.Abs(previous.X - point.X) > MinSegmentLength)
                {
                    // Only interior points get an inner extension line; the two ends are covered
                    // by the outer ones.
                    if (i != points.Count - 1)
                    {
                        AddInnerExtensionLine(point.X, layer);
                    }
                    AddSegment(previous.X, point.X, layer);
                }

                previous = point;
            }
        }

        private void AddSegment(double fromX, double toX, int layer)
        {
            // Layer n sits at DimensionPosition + 0.02·n. For example, 0.05 for layer 2 gives
            // 0.09, mirrored to negative y when OppositeSide is set.
            double y = side * LineOffset(layer);
            // A segment that is not a valid line gets neither arrows nor a value.
            if (!drawing.AddLine(lcs.TransformToGCS(new Point3D(fromX, y, 0d)), lcs.TransformToGCS(new Point3D(toX, y, 0d))))
            {
                return;
            }

            // The threshold is 0.01 × 2.5 = 0.025. A segment at least that long keeps its arrows
            // inside; a shorter one gets them turned outward. The tolerance lets a segment of
            // exactly 0.025 count as inside.
            bool arrowsInside = Math.Abs(fromX - toX) + ArrowLengthTolerance >= Math.Abs(ArrowSize) * MinSegmentToArrowRatio;
            AddArrow(drawing, lcs, fromX, y, arrowsInside ? 1d : -1d);
            AddArrow(drawing, lcs, toX, y, arrowsInside ? -1d : 1d);

            // This is |toX - fromX|.
            double length = Math.Sqrt(Math.Pow(toX - fromX, 2d));
            string text = LengthConverter.Convert(length, typeof(double), null, CultureInfo.CurrentCulture) as string;
            drawing.AddLabel(lcs.TransformToGCS(new Point3D((fromX + toX) * 0.5, y, 0d)), text);
        }

        private void AddOuterExtensionLine(double x)
        {
            // Ends half a spacing past the last layer's line. For example, DimensionPosition 0.05
            // with 3 layers gives 0.05 + 0.04 + 0.01 = 0.10.
            double end = dimension.DimensionPosition + LayerSpacing * (layerCount - 1) + LayerSpacing * 0.5;
            AddExtensionLine(x, dimension.ExtensionLineOffset, end);
        }

        private void AddInnerExtensionLine(double x, int layer)
        {
            // Starts at the line of the layer below, or at the extension line offset for the first
            // layer, and ends half a spacing past this layer's line.
            double start = layer == 0 ? dimension.ExtensionLineOffset : LineOffset(layer - 1);
            AddExtensionLine(x, start, LineOffset(layer) + LayerSpacing * 0.5);
        }

        private void AddExtensionLine(double x, double start, double end)
        {
            drawing.AddLine(lcs.TransformToGCS(new Point3D(x, side * start, 0d)), lcs.TransformToGCS(new Point3D(x, side * end, 0d)));
        }

        private double LineOffset(int layer)
        {
            return dimension.DimensionPosition + LayerSpacing * layer;
        }
    }

    /// <summary>
    /// Collects the parts of a dimension drawing in scene coordinates.
    /// </summary>
    private sealed class DrawingBuilder
    {
        public List<Geometry.LineSegment3D> Lines { get; } = new List<Geometry.LineSegment3D>();

        public List<Geometry.ArcSegment3D> Arcs { get; } = new List<Geometry.ArcSegment3D>();

        public List<ConnectionDimensionArrow> Arrows { get; } = new List<ConnectionDimensionArrow>();

        public List<ConnectionDimensionLabel> Labels { get; } = new List<ConnectionDimensionLabel>();

        /// <summary>
        /// Adds a line, unless it is not a valid segment.
        /// </summary>
        /// <returns><c>true</c> when the line was added</returns>
        public bool AddLine(IPoint3D start, IPoint3D end)
        {
            if (!GeomOperation.IsValid(new LineSegment3D(start, end)))
            {
                return false;
            }

            Lines.Add(new Geometry.LineSegment3D(ToScene(start), ToScene(end)));
            return true;
        }

        /// <summary>
        /// Adds a value, unless its text is empty.
        /// </summary>
        public void AddLabel(IPoint3D anchor, string text)
        {
            // This also drops the null that "as string" yields when the converter returns no
            // string.
            if (!string.IsNullOrEmpty(text))
            {
                Labels.Add(new ConnectionDimensionLabel(ToScene(anchor), text));
            }
        }

        public ConnectionDimensionDrawing Build()
        {
            return new ConnectionDimensionDrawing(Lines, Arcs, Arrows, Labels);
        }
    }
}
