using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using PrideZa.ZennefenGrpcLink.Importers;
using PrideZa.ZennefenGrpcLink.Utils;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using Zennefen.Api.Rfem.StructureCore;

namespace PrideZa.ZennefenGrpcLink;

/// <summary>
/// Imports members from Zennefen RFEM model: one element between each two consecutive nodes of the
/// member, its cross-section at both ends, its rotation and its eccentricities.
/// </summary>
internal class MemberImporter : IntIdentifierImporter<IIdeaMember1D>
{
	private static readonly IIdeaLogger _logger = Logger.Get("importers.memberimporter");
	private readonly IZennefenCache _zennefenCache;
	private readonly IEccentricityHelper _eccentricityHelper;

	public MemberImporter(IZennefenCache zennefenCache, IEccentricityHelper eccentricityHelper)
	{
		_zennefenCache = zennefenCache;
		_eccentricityHelper = eccentricityHelper;
	}

	/// <summary>A member the link does not take, or whose end nodes coincide, gives null; <see cref="ReasonToLeaveOut"/> says why.</summary>
	public override IIdeaMember1D? Create(int id)
	{
		var member = _zennefenCache.GetMember(id);
		if (member is null || TypeOf(member) is not { } type || HasCoincidentNodes(member))
		{
			_logger.LogInformation("Member {MemberNo} left out: {Reason}", id, ReasonToLeaveOut(member));
			return null;
		}

		if (member.CrossSectionStart <= 0)
		{
			throw new Exception($"Unable to import member {member.No}: it has no cross-section");
		}

		var crossSection = Get<IIdeaCrossSection>(member.CrossSectionStart);
		var (ecc1, ecc2, insertionPoint, eccReference) = _eccentricityHelper.GetEccentricity(member);
		var ideaMember = new IdeaMember1D(id)
		{
			Name = member.No.ToString(),
			Type = type,
			CrossSection = crossSection,
			EccentricityBegin = ecc1,
			EccentricityEnd = ecc2,
			InsertionPoint = insertionPoint,
			EccentricityReference = eccReference,
		};

		foreach (var segment in MemberSegment.Of(member, []))
		{
			var start = Get<IIdeaNode>(segment.StartNode);
			var end = Get<IIdeaNode>(segment.EndNode);
			if (start is null || end is null)
			{
				throw new Exception($"Unable to import member {member.No}: node {(start is null ? segment.StartNode : segment.EndNode)} is missing");
			}

			ideaMember.Elements.Add(new IdeaElement1D(ElementIdentifier(member.No, segment.Index))
			{
				Name = $"{member.No}-{segment.Index + 1}",
				StartCrossSection = crossSection,
				EndCrossSection = crossSection,
				RotationRx = member.RotationAngle,
				Segment = new IdeaLineSegment3D(segment.SegmentObjectId(member.No))
				{
					StartNode = start,
					EndNode = end,
					LocalCoordinateSystem = LocalCoordinateSystem(start.Vector, end.Vector),
				},
			});
		}

		_logger.LogDebug("Created member {MemberNo} with {Elements} elements", member.No, ideaMember.Elements.Count);
		return ideaMember;
	}

	/// <summary>The identifier of the element at <paramref name="index"/> along the member.</summary>
	internal static Identifier<IIdeaElement1D> ElementIdentifier(int memberNo, int index) =>
		new StringIdentifier<IIdeaElement1D>($"{memberNo}-{index}");

	/// <summary>
	/// Why the member is not imported: its end nodes are one node or lie on each other; otherwise (it is
	/// missing or of a kind the link does not take) it is unrecognized.
	/// </summary>
	public static SkipReason ReasonToLeaveOut(Member? member) =>
		member is not null && TypeOf(member) is not null && HasCoincidentNodes(member)
			? SkipReason.NodesAreCoincident
			: SkipReason.Unrecognized;

	private static bool HasCoincidentNodes(Member member) =>
		member.NodeStart == member.NodeEnd || member.Length <= MemberSections.Tolerance;

	private static Member1DType? TypeOf(Member member) => member.Type switch
	{
		Member.Types.Type.Unknown or Member.Types.Type.Beam or Member.Types.Type.Buckling or Member.Types.Type.Compression or Member.Types.Type.Joist => Member1DType.Beam,
		Member.Types.Type.Truss or Member.Types.Type.TrussOnlyN => Member1DType.Truss1D,
		_ => null,
	};

	/// <summary>
	/// The member's axes: x from start to end; z square to x in the plane of x and the global Z axis,
	/// pointing up; for a vertical member y is the global Y axis.
	/// </summary>
	private static CoordSystemByVector LocalCoordinateSystem(IdeaVector3D start, IdeaVector3D end)
	{
		var x = Normalized(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
		(double X, double Y, double Z) y, z;
		if (Math.Abs(x.Z) > 1 - 1e-9)
		{
			y = (0, 1, 0);
			z = Cross(x, y);
		}
		else
		{
			z = Normalized(-x.Z * x.X, -x.Z * x.Y, 1 - x.Z * x.Z);
			y = Cross(z, x);
		}

		return new CoordSystemByVector
		{
			VecX = new Vector3D(x.X, x.Y, x.Z),
			VecY = new Vector3D(y.X, y.Y, y.Z),
			VecZ = new Vector3D(z.X, z.Y, z.Z),
		};
	}

	private static (double X, double Y, double Z) Normalized(double x, double y, double z)
	{
		double length = Math.Sqrt(x * x + y * y + z * z);
		return (x / length, y / length, z / length);
	}

	private static (double X, double Y, double Z) Cross((double X, double Y, double Z) a, (double X, double Y, double Z) b) =>
		(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
}
