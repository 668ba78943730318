using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using CI.Geometry3D;
using CI.StructModel.Structure;
using PrideZa.FEM.Settings;
using SyneLin.Connections.Model;

namespace AnalysisModelCreatorConnection
{
	/// <summary>
	/// The look-ups the result scenes of 069 make: the fasteners of the analysis model as members, the dissipative
	/// members and the weld plates whose finite elements carry the weld results.
	/// </summary>
	public static partial class AnalysisModelCreatorOperations
	{
		/// <summary>
		/// One member per fastener of the analysis model, by the fastener's id: its beam elements from the first
		/// node to the last, each a line segment between its nodes.
		/// </summary>
		public static IDictionary<int, IMember1D> CreateMembersFromAm(IAnalysisModel analysisModel)
		{
			var members = new Dictionary<int, IMember1D>();
			foreach (IGrouping<int, IFemElement1D> fastener in analysisModel.Elements1D.GroupBy(e => e.FastenerId))
			{
				var member = new Member1DItem { Id = fastener.Key, Name = fastener.Key.ToString() };
				foreach (IFemElement1D element in fastener)
				{
					IFemNode begin = analysisModel.Nodes[element.BeginNodeId];
					IFemNode end = analysisModel.Nodes[element.EndNodeId];
					member.Elements1D.Add(new Element1DItem
					{
						Id = element.Id,
						LineSegment = new LineSegment3D(new Point3D(begin.X, begin.Y, begin.Z), new Point3D(end.X, end.Y, end.Z)),
					});
				}

				members.Add(fastener.Key, member);
			}

			return members;
		}

		/// <summary>
		/// The members of a seismic design that are dissipative, by their unique id: those whose operation's
		/// parameters are a dissipative-zone setting. Their plates yield by design, so the check scene draws them
		/// without strain.
		/// </summary>
		public static IDictionary<int, IConnectedBeam> DisspativeBeams(IConnectionModel connectionModel)
		{
			return connectionModel.Beams.Values
				.Where(beam => connectionModel.Parameters.TryGetValue(((IConnectionPart)beam).OperationId, out object parameters) && parameters is DissipativeZoneSetting)
				.ToDictionary(beam => ((IConnectionPart)beam).UniqueId);
		}

		/// <summary>
		/// A plate for each weld the analysis model builds of weld elements (not by multi-point constraints): the
		/// face between the weld's lines on the two joined parts, as thick as the weld, of the weld's material. Its
		/// id is the largest plate id plus the weld's id, the id the weld's finite elements are kept under.
		/// </summary>
		public static IEnumerable<IPlate> CreateModelWeldPlate(IConnectionModel connectionModel)
		{
			int maxPlateId = GetMaxUidPlates(connectionModel);
			foreach (IWeld weld in connectionModel.Welds.Values)
			{
				IPolyLine3D line1 = weld.Geometry?.Line1;
				IPolyLine3D line2 = weld.Geometry?.Line2;
				if (weld.UseMPC || line1 == null || line2 == null || line1.Count == 0 || line2.Count == 0)
				{
					continue;
				}

				IPoint3D start1 = line1.Segments[0].StartPoint;
				IPoint3D end1 = line1.Segments[line1.Count - 1].EndPoint;
				IPoint3D start2 = line2.Segments[0].StartPoint;
				IPoint3D end2 = line2.Segments[line2.Count - 1].EndPoint;
				var outline = new PolyLine3D();
				outline.Add(new LineSegment3D(start1, end1));
				outline.Add(new LineSegment3D(end1, end2));
				outline.Add(new LineSegment3D(end2, start2));
				outline.Add(new LineSegment3D(start2, start1));

				yield return new Plate
				{
					UniqueId = maxPlateId + weld.UniqueId,
					Name = weld.Name,
					Thickness = weld.Size,
					Material = weld.Material,
					Geometry = new Region3D { Outline = outline },
				};
			}
		}
	}
}
