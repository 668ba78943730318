using CSiAPIv1;
using CSiLink.Utils;
using PrideZa.BimApi;
using PrideZa.Diagnostics;
using SyneLin.OpenModel.Model;

namespace PrideZa.CSiLink.Utils
{
	/// <summary>The insertion point and the end offsets of an ETABS frame as the BIM API takes them.</summary>
	public interface IEccentricityHelper
	{
		(IdeaVector3D ecc1, IdeaVector3D ecc2, InsertionPoints insertionPoint, EccentricityReference eccReference) GetEccentricity(string frameName);
	}

	/// <summary>
	/// Maps a frame's cardinal point onto the insertion point, and its joint offsets at the I and J ends
	/// onto the eccentricities at the member's begin and end, in metres. Offsets in the frame's local axes
	/// go to the member's axes (x = 1, y = -3, z = 2); offsets in global axes stay global.
	/// </summary>
	public class EccentricityHelper : IEccentricityHelper
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.eccentricity");
		private readonly cSapModel _sapModel;
		private readonly UnitConverter _units;

		public EccentricityHelper(cSapModel sapModel, UnitConverter units)
		{
			_sapModel = sapModel;
			_units = units;
		}

		public (IdeaVector3D ecc1, IdeaVector3D ecc2, InsertionPoints insertionPoint, EccentricityReference eccReference) GetEccentricity(string frameName)
		{
			int cardinalPoint = 0;
			bool mirror2 = false, stiffTransform = false;
			double[] offset1 = null, offset2 = null;
			string system = null;
			if (_sapModel.FrameObj.GetInsertionPoint(frameName, ref cardinalPoint, ref mirror2, ref stiffTransform, ref offset1, ref offset2, ref system) != 0)
			{
				Logger.LogInformation("The insertion point of frame {Frame} could not be read; the member is centred", frameName);
				return (new IdeaVector3D(0, 0, 0), new IdeaVector3D(0, 0, 0), InsertionPoints.MiddleCenter, EccentricityReference.SectionLocalSystem);
			}

			bool local = string.Equals(system, "Local", StringComparison.OrdinalIgnoreCase);
			return (Offset(offset1, local), Offset(offset2, local), InsertionPointOf(cardinalPoint),
				local ? EccentricityReference.SectionLocalSystem : EccentricityReference.GlobalCoordinateSystem);
		}

		/// <summary>
		/// The cardinal points 1 to 9 are the corners, edge midpoints and middle of the section's bounding box
		/// (1 bottom left ... 9 top right); 10, the centroid, and 11, the shear centre, lie in the middle.
		/// </summary>
		internal static InsertionPoints InsertionPointOf(int cardinalPoint) => cardinalPoint switch
		{
			1 => InsertionPoints.BottomLeft,
			2 => InsertionPoints.BottomCenter,
			3 => InsertionPoints.BottomRight,
			4 => InsertionPoints.MiddleLeft,
			6 => InsertionPoints.MiddleRight,
			7 => InsertionPoints.TopLeft,
			8 => InsertionPoints.TopCenter,
			9 => InsertionPoints.TopRight,
			_ => InsertionPoints.MiddleCenter,
		};

		private IdeaVector3D Offset(double[] offset, bool local)
		{
			if (offset == null || offset.Length < 3)
			{
				return new IdeaVector3D(0, 0, 0);
			}

			double d1 = _units.Length(offset[0]), d2 = _units.Length(offset[1]), d3 = _units.Length(offset[2]);
			return local ? new IdeaVector3D(d1, -d3, d2) : new IdeaVector3D(d1, d2, d3);
		}
	}
}
