using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Parameters;

namespace PrideZa.BimApi
{
	/// <summary>A plate: its outline in its own plane, placed at <see cref="Origin"/> in <see cref="LocalCoordinateSystem"/>.</summary>
	public interface IIdeaPlate : IIdeaObjectConnectable
	{
		double Thickness { get; }

		IIdeaMaterial Material { get; }

		IIdeaNode Origin { get; }

		CoordSystem LocalCoordinateSystem { get; }

		Region2D Geometry { get; }
	}

	/// <summary>A plate that cuts away what it overlaps.</summary>
	public interface IIdeaNegativePlate : IIdeaPlate
	{
	}

	/// <summary>A folded plate: its flat plates and the bends between them.</summary>
	public interface IIdeaFoldedPlate : IIdeaObjectConnectable
	{
		IEnumerable<IIdeaPlate> Plates { get; }

		IEnumerable<IIdeaBend> Bends { get; }
	}

	/// <summary>A bend between two flats of a folded plate.</summary>
	public interface IIdeaBend : IIdeaObject
	{
		IIdeaPlate Plate1 { get; }

		IIdeaPlate Plate2 { get; }

		double Radius { get; }

		IIdeaLineSegment3D LineOnSideBoundary1 { get; }

		IIdeaLineSegment3D LineOnSideBoundary2 { get; }

		IdeaVector3D EndFaceNormal { get; }
	}

	/// <summary>A plane a cut is made by.</summary>
	public interface IIdeaWorkPlane : IIdeaPersistentObject
	{
		IIdeaNode Origin { get; }

		IdeaVector3D Normal { get; }
	}

	/// <summary>A cut of one object by another object or by a plane.</summary>
	public interface IIdeaCut : IIdeaPersistentObject
	{
		IIdeaObject ModifiedObject { get; }

		IIdeaObject CuttingObject { get; }

		double Offset { get; }

		IIdeaWeld Weld { get; }

		IIdeaWeld FlangesWeld { get; }

		CutMethod CutMethod { get; }

		CutOrientation CutOrientation { get; }

		DistanceComparison DistanceComparison { get; }

		CutPart CutPart { get; }

		bool ExtendBeforeCut { get; }
	}

	/// <summary>A weld between the parts it connects.</summary>
	public interface IIdeaWeld : IIdeaPersistentObject
	{
		double Thickness { get; }

		IIdeaMaterial Material { get; }

		IIdeaNode Start { get; }

		IIdeaNode End { get; }

		IEnumerable<IIdeaObjectConnectable> ConnectedParts { get; }

		WeldType WeldType { get; }

		IIdeaWeldDetail Detail { get; }
	}

	/// <summary>Where a weld lies: the part that carries its line, its centrelines, and its intermittence.</summary>
	public interface IIdeaWeldDetail
	{
		IIdeaObjectConnectable EdgePart { get; }

		IReadOnlyList<IdeaWeldLine> Lines { get; }

		/// <summary>Null when the weld is continuous.</summary>
		IdeaWeldIntermittent Intermittent { get; }

		/// <summary>The host's own name of a weld type that could not be mapped; null when it mapped.</summary>
		string SourceTypeName { get; }
	}

	/// <summary>A centreline of a weld, in metres, with the normal of the side it lies on (null when unknown).</summary>
	public sealed class IdeaWeldLine
	{
		public IdeaWeldLine(IdeaVector3D start, IdeaVector3D end, IdeaVector3D sideNormal)
		{
			Start = start;
			End = end;
			SideNormal = sideNormal;
		}

		public IdeaVector3D Start { get; }

		public IdeaVector3D End { get; }

		public IdeaVector3D SideNormal { get; }
	}

	/// <summary>How the pieces of an intermittent weld follow each other.</summary>
	public enum IdeaWeldIntermittentPattern
	{
		Continuous,
		Chain,
		Staggered,
	}

	/// <summary>An intermittent weld: its pattern, the length of one piece and the pitch of the pieces, in metres.</summary>
	public sealed class IdeaWeldIntermittent
	{
		public IdeaWeldIntermittent(IdeaWeldIntermittentPattern pattern, double length, double pitch)
		{
			Pattern = pattern;
			Length = length;
			Pitch = pitch;
		}

		public IdeaWeldIntermittentPattern Pattern { get; }

		public double Length { get; }

		public double Pitch { get; }
	}

	/// <summary>A grid of bolts: its positions, the parts it fastens and the one assembly all its bolts share.</summary>
	public interface IIdeaBoltGrid : IIdeaPersistentObject
	{
		IIdeaNode Origin { get; }

		CoordSystem LocalCoordinateSystem { get; }

		IEnumerable<IIdeaNode> Positions { get; }

		IEnumerable<IIdeaObjectConnectable> ConnectedParts { get; }

		double Length { get; }

		bool ShearInThread { get; }

		BoltShearType BoltShearType { get; }

		IIdeaBoltAssembly BoltAssembly { get; }
	}

	/// <summary>A bolt assembly.</summary>
	public interface IIdeaBoltAssembly : IIdeaObject
	{
	}

	/// <summary>A bolt assembly given by its dimensions, in metres, and its grade.</summary>
	public interface IIdeaBoltAssemblyByParameters : IIdeaBoltAssembly
	{
		double Diameter { get; }

		double BoreHole { get; }

		double HeadDiameter { get; }

		double DiagonalHeadDiameter { get; }

		double HeadHeight { get; }

		double GrossArea { get; }

		double TensileStressArea { get; }

		double NutThickness { get; }

		double WasherThickness { get; }

		bool WasherAtHead { get; }

		bool WasherAtNut { get; }

		IIdeaMaterial BoltGrade { get; }
	}
}
