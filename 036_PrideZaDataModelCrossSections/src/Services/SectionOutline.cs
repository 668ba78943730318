namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// A shape's area in its own plane, built from solid pieces and the holes cut from them: polygons,
/// circles and plates laid along a centre line. Coordinates are y to the right and z up; the
/// origin is wherever the builder puts it.
/// </summary>
internal sealed class SectionOutline
{
    private readonly List<(double Area, double Y, double Z)> _pieces = [];
    private double _minY = double.PositiveInfinity, _maxY = double.NegativeInfinity;
    private double _minZ = double.PositiveInfinity, _maxZ = double.NegativeInfinity;

    /// <summary>A solid rectangle with its lower left corner at (<paramref name="y"/>, <paramref name="z"/>).</summary>
    public SectionOutline Rect(double y, double z, double width, double height)
        => Polygon((y, z), (y + width, z), (y + width, z + height), (y, z + height));

    /// <summary>A rectangle cut out of what is already there; it does not widen the box.</summary>
    public SectionOutline RectHole(double y, double z, double width, double height)
        => Hole([(y, z), (y + width, z), (y + width, z + height), (y, z + height)]);

    /// <summary>A solid polygon; its corners may run either way round.</summary>
    public SectionOutline Polygon(params (double Y, double Z)[] corners)
    {
        var (area, y, z) = Moments(corners);
        _pieces.Add((Math.Abs(area), y, z));
        foreach (var (cy, cz) in corners)
        {
            Extend(cy, cz);
        }

        return this;
    }

    /// <summary>A polygon cut out of what is already there.</summary>
    public SectionOutline Hole((double Y, double Z)[] corners)
    {
        var (area, y, z) = Moments(corners);
        _pieces.Add((-Math.Abs(area), y, z));
        return this;
    }

    /// <summary>A solid circle.</summary>
    public SectionOutline Circle(double y, double z, double radius)
    {
        _pieces.Add((Math.PI * radius * radius, y, z));
        Extend(y - radius, z - radius);
        Extend(y + radius, z + radius);
        return this;
    }

    /// <summary>A circle cut out of what is already there.</summary>
    public SectionOutline CircleHole(double y, double z, double radius)
    {
        _pieces.Add((-Math.PI * radius * radius, y, z));
        return this;
    }

    /// <summary>
    /// A plate of <paramref name="thickness"/> whose mid-plane runs from one point to the other; a plate of no
    /// length adds nothing.
    /// </summary>
    public SectionOutline Strip((double Y, double Z) from, (double Y, double Z) to, double thickness)
    {
        double dy = to.Y - from.Y, dz = to.Z - from.Z;
        double length = Math.Sqrt((dy * dy) + (dz * dz));
        if (length <= 0)
        {
            return this;
        }

        // The normal to the mid-plane, scaled to half the thickness.
        double ny = -dz / length * thickness / 2, nz = dy / length * thickness / 2;
        return Polygon(
            (from.Y + ny, from.Z + nz), (to.Y + ny, to.Z + nz),
            (to.Y - ny, to.Z - nz), (from.Y - ny, from.Z - nz));
    }

    /// <summary>
    /// The bounding box of the solid pieces and the centroid of what remains once the holes are cut. An outline
    /// with no area left has no envelope.
    /// </summary>
    public bool TryGetEnvelope(out SectionEnvelope envelope)
    {
        double area = 0, firstY = 0, firstZ = 0;
        foreach (var piece in _pieces)
        {
            area += piece.Area;
            firstY += piece.Area * piece.Y;
            firstZ += piece.Area * piece.Z;
        }

        double width = _maxY - _minY, height = _maxZ - _minZ;
        if (!(area > 0) || !(width > 0) || !(height > 0) || !double.IsFinite(firstY + firstZ))
        {
            envelope = default;
            return false;
        }

        envelope = new SectionEnvelope(width, height, (firstY / area) - _minY, (firstZ / area) - _minZ);
        return true;
    }

    private void Extend(double y, double z)
    {
        _minY = Math.Min(_minY, y);
        _maxY = Math.Max(_maxY, y);
        _minZ = Math.Min(_minZ, z);
        _maxZ = Math.Max(_maxZ, z);
    }

    /// <summary>Signed area and centroid of a polygon by the shoelace formula.</summary>
    private static (double Area, double Y, double Z) Moments((double Y, double Z)[] corners)
    {
        double twiceArea = 0, y = 0, z = 0;
        for (int i = 0; i < corners.Length; i++)
        {
            var a = corners[i];
            var b = corners[(i + 1) % corners.Length];
            double cross = (a.Y * b.Z) - (b.Y * a.Z);
            twiceArea += cross;
            y += (a.Y + b.Y) * cross;
            z += (a.Z + b.Z) * cross;
        }

        if (twiceArea == 0)
        {
            return (0, 0, 0);
        }

        return (twiceArea / 2, y / (3 * twiceArea), z / (3 * twiceArea));
    }
}
