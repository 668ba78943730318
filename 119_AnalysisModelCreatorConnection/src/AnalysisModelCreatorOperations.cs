using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Model;

namespace AnalysisModelCreatorConnection
{
	/// <summary>
	/// Look-ups on the connection model that the analysis-model creator shares with its helpers
	/// (the SNIP weld grouping here, the connection scene of 069).
	/// </summary>
	public static partial class AnalysisModelCreatorOperations
	{
		/// <summary>
		/// The parts of a weld that joins a plate to a member directly (a rod weld): the member and
		/// the plate. False when the weld joins no member or no plate.
		/// </summary>
		public static bool GetRODparts(IWeld weld, out IConnectedBeam beam, out IPlate plate)
		{
			beam = weld.ConnectedParts.OfType<IConnectedBeam>().FirstOrDefault();
			plate = weld.ConnectedParts.OfType<IPlate>().FirstOrDefault();
			return beam != null && plate != null;
		}

		/// <summary>
		/// The member the plate belongs to: its assembly, or the member whose plates or stub hold it;
		/// null for a separate plate (or none).
		/// </summary>
		public static IConnectedBeam GetPlateBeam(IPlate plate, IConnectionModel connectionModel)
		{
			if (plate == null)
			{
				return null;
			}

			if (plate.Assembly is IConnectedBeam beam)
			{
				return beam;
			}

			return connectionModel.Beams.Values.FirstOrDefault(b =>
				(b.Plates.TryGetValue(plate.UniqueId, out IPlate p) && p == plate) || (plate.Assembly != null && b.Stub == plate.Assembly));
		}

		/// <summary>The largest unique id among all plates of the model (0 without plates).</summary>
		public static int GetMaxUidPlates(IConnectionModel connectionModel)
		{
			return connectionModel.AllPlates.Values.Select(p => p.UniqueId).DefaultIfEmpty(0).Max();
		}

		/// <summary>The anchor grids that anchor a base plate.</summary>
		public static IEnumerable<IAnchorGrid> GetBasePlateAnchorings(IConnectionModel connectionModel)
		{
			return connectionModel.ConnectorGrids.Values.OfType<IAnchorGrid>().Where(a => a.BasePlate != null);
		}
	}
}
