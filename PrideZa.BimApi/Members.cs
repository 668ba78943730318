using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;

namespace PrideZa.BimApi
{
	/// <summary>A node of the model.</summary>
	public interface IIdeaNode : IIdeaPersistentObject
	{
		IdeaVector3D Vector { get; }
	}

	/// <summary>A segment between two nodes with its local coordinate system.</summary>
	public interface IIdeaSegment3D : IIdeaObject
	{
		IIdeaNode StartNode { get; }

		IIdeaNode EndNode { get; }

		CoordSystem LocalCoordinateSystem { get; }
	}

	/// <summary>A straight segment.</summary>
	public interface IIdeaLineSegment3D : IIdeaSegment3D
	{
	}

	/// <summary>One element of a 1D member: a segment with its sections at both ends.</summary>
	public interface IIdeaElement1D : IIdeaObjectWithResults
	{
		IIdeaCrossSection StartCrossSection { get; }

		IIdeaCrossSection EndCrossSection { get; }

		double RotationRx { get; }

		IIdeaSegment3D Segment { get; }
	}

	/// <summary>The spans of a tapered member.</summary>
	public interface IIdeaTaper : IIdeaObject
	{
		IEnumerable<IIdeaSpan> Spans { get; }
	}

	/// <summary>A part of a tapered member between two relative positions.</summary>
	public interface IIdeaSpan
	{
		double StartPosition { get; }

		double EndPosition { get; }

		IIdeaCrossSection StartCrossSection { get; }

		IIdeaCrossSection EndCrossSection { get; }
	}

	/// <summary>A 1D member: its elements in order along it, its section and placement.</summary>
	public interface IIdeaMember1D : IIdeaObjectConnectable, IIdeaObjectWithResults
	{
		Member1DType Type { get; }

		List<IIdeaElement1D> Elements { get; }

		IIdeaTaper Taper { get; }

		IIdeaCrossSection CrossSection { get; }

		Alignment Alignment { get; }

		bool MirrorY { get; }

		bool MirrorZ { get; }

		IdeaVector3D EccentricityBegin { get; }

		IdeaVector3D EccentricityEnd { get; }

		InsertionPoints InsertionPoint { get; }

		EccentricityReference EccentricityReference { get; }
	}
}
