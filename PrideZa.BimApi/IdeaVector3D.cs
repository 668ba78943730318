namespace PrideZa.BimApi
{
	/// <summary>A point or a direction in global coordinates, in metres.</summary>
	public class IdeaVector3D
	{
		public IdeaVector3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; }

		public double Y { get; }

		public double Z { get; }

		public override string ToString() => $"({X}, {Y}, {Z})";
	}
}
