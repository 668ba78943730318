using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using System.Linq;

using CI.Geometry3D;

namespace PrideZa.Connections.PresentationLogic.Scene.Labels
{
	/// <summary>
	/// Snapshot of the welds, bolts and plates a leader label is dodged against, kept with connection-model
	/// geometry.
	/// </summary>
	public sealed record LeaderLabelObstacles(
		IReadOnlyList<LeaderLabelWeldObstacle> Welds,
		IReadOnlyList<LeaderLabelBoltObstacle> Bolts,
		IReadOnlyList<LeaderLabelPlateObstacle> Plates)
	{
		/// <summary>
		/// Every list is materialized here, so the record holds a fixed snapshot. Plates lacking an
		/// outline or an LCS are dropped.
		/// </summary>
		public static LeaderLabelObstacles From(IConnectionModel model) => new(
			GetWelds(model).ToList(),
			GetBolts(model).ToList(),
			GetPlates(model)
				.Select(ToPlate)
				.Where(p => p != null)
				.ToList());

		private static IEnumerable<LeaderLabelWeldObstacle> GetWelds(IConnectionModel model)
		{
			// Null welds are skipped. Line1 must hold at least one segment, since First and Last
			// throw on an empty sequence.
			foreach (var weld in model.Welds.Values.Where(weld => weld != null))
			{
				yield return new LeaderLabelWeldObstacle(
					weld.Geometry.Line1.Segments.First().StartPoint,
					weld.Geometry.Line1.Segments.Last().EndPoint,
					weld.Size);
			}
		}

		private static IEnumerable<LeaderLabelBoltObstacle> GetBolts(IConnectionModel model)
		{
			foreach (var grid in model.ConnectorGrids.Values.OfType<IBoltGrid>().Where(grid => grid.IsValidForAnalysis))
			{
				// Bolt centres sit half the first connected plate's thickness below the grid
				// plane. For a 20 mm plate that is local Z = -10. ConnectedParts must be
				// non-empty.
				double underHead = -grid.ConnectedParts[0].Plate.Thickness * 0.5;
				foreach (var fastener in grid.Fasteners)
				{
					var center = grid.LCS.TransformToGCS(
						new Point3D(fastener.PositionInGrid.X, fastener.PositionInGrid.Y, underHead));
					yield return new LeaderLabelBoltObstacle(center, grid.LCS, grid.InnerLengthOfShank, fastener.Properties);
				}
			}
		}

		/// <summary>
		/// Plates a label may dodge against: the plates of valid members that are neither small connections,
		/// added members nor stubs; the valid positive loose plates; and the valid plates of added members and
		/// stubs, together with the negative plates, whose assembly is a member other than a small connection.
		/// </summary>
		private static IEnumerable<IPlate> GetPlates(IConnectionModel model)
		{
			foreach (var beam in model.Beams.Values)
			{
				if (beam.BeamType != BeamType.SMALL_CONNECTION && beam.IsValidForAnalysis
					&& !ConnectedBeamTools.IsAddedMember(beam) && !IsStub(beam))
				{
					foreach (var plate in beam.Plates.Values)
					{
						yield return plate;
					}
				}
			}

			foreach (var plate in model.Parts.Values.OfType<IPlate>().Where(
				plate => plate.IsValidForAnalysis && !plate.IsNegative()))
			{
				yield return plate;
			}

			// Union removes a plate that comes from both the member plates and the negative
			// plates, so it is yielded once.
			var negatives = model.Beams.Values
				.Where(beam => ConnectedBeamTools.IsAddedMember(beam) || IsStub(beam))
				.SelectMany(beam => beam.Plates.Values)
				.Union(model.AllPlates.Values.Where(plate => plate.IsNegative()));
			foreach (var plate in negatives)
			{
				// Plates whose assembly is not a connected member are never yielded from this set.
				if (plate.IsValidForAnalysis && plate.Assembly is IConnectedBeam member
					&& member.BeamType != BeamType.SMALL_CONNECTION)
				{
					yield return plate;
				}
			}
		}

		/// <summary>
		/// HasFlag counts any beam type carrying the HAS_STUB bit, whatever other bits are set.
		/// </summary>
		private static bool IsStub(IConnectedBeam beam) => beam.BeamType.HasFlag(BeamType.HAS_STUB);

		private static LeaderLabelPlateObstacle? ToPlate(IPlate plate)
		{
			var outline = plate.Geometry?.Outline?.Segments;
			if (outline is null || plate.LCS is null)
			{
				return null;
			}

			return new LeaderLabelPlateObstacle(
				plate.LCS,
				plate.Thickness,
				outline.ToList());
		}
	}
}
