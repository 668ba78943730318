namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A point in the XY plane of a connector grid (metres). The windows build converts it to and
	/// from the WPF point the presenters draw with.
	/// </summary>
	public readonly partial struct GridPoint
	{
		public GridPoint(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; }

		public double Y { get; }

		public override string ToString() => $"[{X}; {Y}]";
	}
}
