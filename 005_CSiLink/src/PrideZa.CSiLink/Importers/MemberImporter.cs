using CSiLink.Geometry;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>
	/// Imports the frame objects of the ETABS model as members: one element between each two points along
	/// the frame where other members meet it, its section at both ends, its local axes and its offsets.
	/// </summary>
	public class MemberImporter : StringIdentifierImporter<IIdeaMember1D>
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.importers.member");
		private readonly MembersGeometry _geometry;
		private readonly IEccentricityHelper _eccentricityHelper;

		public MemberImporter(MembersGeometry geometry, IEccentricityHelper eccentricityHelper)
		{
			_geometry = geometry;
			_eccentricityHelper = eccentricityHelper;
		}

		/// <summary>A frame that is not in the model, has no length or has no section the link can read gives null.</summary>
		public override IIdeaMember1D Create(string id)
		{
			FrameGeometry frame = _geometry.Frame(id);
			if (frame == null || frame.Length <= MembersGeometry.Tolerance)
			{
				Logger.LogInformation("Frame {Frame} left out: {Reason}", id, frame == null ? "it is not in the model" : "its end points coincide");
				return null;
			}

			IIdeaCrossSection crossSection = Get<IIdeaCrossSection>(frame.Section);
			if (crossSection == null)
			{
				Logger.LogInformation("Frame {Frame} left out: its section '{Section}' is not a frame section", id, frame.Section);
				return null;
			}

			var (ecc1, ecc2, insertionPoint, eccReference) = _eccentricityHelper.GetEccentricity(id);
			var member = new BimApi.Member1D(id)
			{
				Name = id,
				Type = Member1DType.Beam,
				CrossSection = crossSection,
				EccentricityBegin = ecc1,
				EccentricityEnd = ecc2,
				InsertionPoint = insertionPoint,
				EccentricityReference = eccReference,
			};

			CoordSystemByVector axes = LocalAxes(frame.Start, frame.End);
			for (int i = 0; i + 1 < frame.Nodes.Count; i++)
			{
				member.Elements.Add(new IdeaElement1D(ElementIdentifier(id, i))
				{
					Name = $"{id}-{i + 1}",
					StartCrossSection = crossSection,
					EndCrossSection = crossSection,
					RotationRx = frame.Angle * Math.PI / 180,
					Segment = new IdeaLineSegment3D(new StringIdentifier<IIdeaSegment3D>($"{id}-{i + 1}"))
					{
						StartNode = Get<IIdeaNode>(frame.Nodes[i].Point),
						EndNode = Get<IIdeaNode>(frame.Nodes[i + 1].Point),
						LocalCoordinateSystem = axes,
					},
				});
			}

			return member;
		}

		/// <summary>The identifier of the element at <paramref name="index"/> along the frame.</summary>
		internal static Identifier<IIdeaElement1D> ElementIdentifier(string frame, int index) =>
			new StringIdentifier<IIdeaElement1D>($"{frame}-{index + 1}");

		/// <summary>
		/// The member's axes from the frame's default local axes before its rotation: x = 1 from the I to the
		/// J end; z = 2, square to x in the vertical plane and pointing up, or the global X axis for a
		/// vertical frame; y = -3, so that x, y and z are right-handed.
		/// </summary>
		internal static CoordSystemByVector LocalAxes(IdeaVector3D start, IdeaVector3D end)
		{
			var x = Normalized(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
			var z = Math.Abs(x.Z) > 1 - 1e-9
				? (X: 1.0, Y: 0.0, Z: 0.0)
				: Normalized(-x.Z * x.X, -x.Z * x.Y, 1 - x.Z * x.Z);
			var y = (X: z.Y * x.Z - z.Z * x.Y, Y: z.Z * x.X - z.X * x.Z, Z: z.X * x.Y - z.Y * x.X);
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
	}
}
