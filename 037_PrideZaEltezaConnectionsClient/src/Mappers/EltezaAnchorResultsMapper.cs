/*
 * Packs a calculation's failure modes and restore status together with the joined messages of its
 * error scope checks.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionBasicTypes.Models;
using PrideZa.Elteza.ConnectionsClient.Models;

namespace PrideZa.Elteza.ConnectionsClient.Mappers
{
	/// <summary>Builds the anchor results the checks and the report read from a design's last calculation.</summary>
	internal static class EltezaAnchorResultsMapper
	{
		public static EltezaAnchorResults Build(EltezaFailureModes? failureModes, IReadOnlyList<EltezaScopeCheck> scopeChecks, EltezaRestoreStatus restoreStatus)
		{
			// Checks that are not errors are dropped. Errors "A" and "B" give "A\nB", and no
			// errors give a null message rather than an empty string.
			List<string> errors = scopeChecks.Where(check => check.IsError).Select(check => check.Message).ToList();
			return new EltezaAnchorResults
			{
				FailureModes = failureModes,
				RestoreStatus = restoreStatus,
				ErrorScopeCheckMessage = errors.Count == 0 ? null : string.Join("\n", errors),
			};
		}
	}
}
