namespace SyneLin.Connections.Data
{
	/// <summary>The record ids of the member splice (plate to plate) command.</summary>
	public enum Plate2PlateAttribute
	{
		Member = 1,
		Member2 = 2,
		XPosition = 4,
		PointWeld = 6,
		PlateTop = 251,
		PlateBottom = 252,
		PlateLeft = 253,
		PlateRight = 254,
		OriginDimensions = 255,
		ConnectionType = 256,
		OuterRadius = 257,
		InnerRadius = 258,
	}
}
