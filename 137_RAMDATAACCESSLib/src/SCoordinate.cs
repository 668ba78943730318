using System.Runtime.InteropServices;

namespace RAMDATAACCESSLib
{
	/// <summary>
	/// A point in the model, passed by value (IPoints.Add) and by ref (IBeam.GetCoordinates,
	/// IColumn.GetEndCoordinates, IPoint and IPointLoad), and held by INode.sLocation. Declared as
	/// the three doubles X, Y and Z that the layout methods pass one by one; the type library that
	/// fixes the field layout is not in the code base, so the layout is not confirmed against it.
	/// The scope is the type-library id the enums of this library carry.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[TypeIdentifier("045f59d6-dbb7-4a8c-97ed-9ba47c4c5ec9", "RAMDATAACCESSLib.SCoordinate")]
	public struct SCoordinate
	{
		public double dXLoc;
		public double dYLoc;
		public double dZLoc;
	}
}
