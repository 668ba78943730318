using System.Collections.Generic;
using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>The box around a member's plates in the member's LCS, with the plates on each face.</summary>
	public interface ICircumscribedBox
	{
		IPoint3D MinimumValue { get; }

		IPoint3D MaximumValue { get; }

		/// <summary>Size along the local X axis.</summary>
		double Length { get; }

		/// <summary>Size along the local Y axis.</summary>
		double Width { get; }

		/// <summary>Size along the local Z axis.</summary>
		double Height { get; }

		ICircumscribedBoxSurface LeftSurface { get; }

		ICircumscribedBoxSurface RightSurface { get; }

		ICircumscribedBoxSurface TopSurface { get; }

		ICircumscribedBoxSurface BottomSurface { get; }
	}

	/// <summary>One face of a <see cref="ICircumscribedBox"/>.</summary>
	public interface ICircumscribedBoxSurface
	{
		/// <summary>The plates lying in the face.</summary>
		IList<IPlate> AssociatedPlates { get; }
	}
}
