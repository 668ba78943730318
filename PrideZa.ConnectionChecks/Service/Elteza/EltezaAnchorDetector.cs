using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionBasicTypes.Models;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionChecks.Service.Elteza
{
	/// <summary>How the anchors of a connection stand towards the Elteza anchor design (the outside anchor-design service).</summary>
	public enum EltezaCombinationStatusCode
	{
		/// <summary>Elteza anchors only, with results: the Elteza report can be written.</summary>
		Ok,

		/// <summary>The connection has no anchors.</summary>
		NoEltezaAnchors,

		/// <summary>The connection has anchors, none of them Elteza anchors.</summary>
		NonEltezaAnchors,

		/// <summary>Elteza anchors together with anchors of other types: the combination is not supported.</summary>
		MixedAnchors,

		/// <summary>The anchors' material does not match an Elteza anchor (an Elteza anchor in a grid of another anchor type).</summary>
		UnmatchedMaterial,

		/// <summary>Elteza anchors whose results are not (yet) at hand.</summary>
		EmptyResults,

		/// <summary>The Elteza design failed.</summary>
		CalculationFailed,

		/// <summary>The connection is outside the scope of the Elteza design.</summary>
		ConnectionIsOutOfScope,
	}

	/// <summary>Finds the Elteza anchors of a connection and tells how their design stands.</summary>
	public static class EltezaAnchorDetector
	{
		/// <summary>
		/// The status read from the connection alone: no anchors, no Elteza anchors, mixed anchor types, or Elteza
		/// anchors only, whose results the standard anchor check does not hold (<see cref="EltezaCombinationStatusCode.EmptyResults"/>).
		/// </summary>
		public static EltezaCombinationStatusCode GetEltezaCombinationStatusCode(IConnectionModel connectionModel)
		{
			List<AnchorType> anchorTypes = AnchorTypes(connectionModel);
			if (anchorTypes.Count == 0)
			{
				return EltezaCombinationStatusCode.NoEltezaAnchors;
			}

			int elteza = anchorTypes.Count(t => t == AnchorType.Elteza_HIT_Z);
			if (elteza == 0)
			{
				return EltezaCombinationStatusCode.NonEltezaAnchors;
			}

			return elteza == anchorTypes.Count ? EltezaCombinationStatusCode.EmptyResults : EltezaCombinationStatusCode.MixedAnchors;
		}

		/// <summary>The status of the connection's Elteza anchors with the results of their design.</summary>
		public static EltezaCombinationStatusCode GetEltezaAnchorStatusCode(IConnectionModel connectionModel, EltezaAnchorResults results)
		{
			EltezaCombinationStatusCode status = GetEltezaCombinationStatusCode(connectionModel);
			if (status != EltezaCombinationStatusCode.EmptyResults)
			{
				return status;
			}

			if (results == null)
			{
				return EltezaCombinationStatusCode.EmptyResults;
			}

			return results.RestoreStatus switch
			{
				EltezaRestoreStatus.ScopeOutside => EltezaCombinationStatusCode.ConnectionIsOutOfScope,
				EltezaRestoreStatus.Failed => EltezaCombinationStatusCode.CalculationFailed,
				_ => results.FailureModes == null ? EltezaCombinationStatusCode.EmptyResults : EltezaCombinationStatusCode.Ok,
			};
		}

		public static bool IsOk(EltezaCombinationStatusCode statusCode) => statusCode == EltezaCombinationStatusCode.Ok;

		/// <summary>The resource key of the note the report writes for the status, e.g. "EltezaStatus_MixedAnchors".</summary>
		public static string GetEltezaCombinationStatusResourceKey(EltezaCombinationStatusCode statusCode) => "EltezaStatus_" + statusCode;

		private static List<AnchorType> AnchorTypes(IConnectionModel connectionModel)
		{
			if (connectionModel?.ConnectorGrids == null)
			{
				return new List<AnchorType>();
			}

			return connectionModel.ConnectorGrids.Values
				.OfType<IAnchorGrid>()
				.Select(grid => grid.AnchorTypeData)
				.ToList();
		}
	}
}
