namespace PrideZa.Geometry;

/// <summary>A point on the integer grid the polygon clipper works on.</summary>
public readonly struct IntPoint2D
{
	public IntPoint2D(long x, long y)
	{
		X = x;
		Y = y;
	}

	public long X { get; }

	public long Y { get; }
}
