using PrideZa.TellaVex;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.ZennefenGrpcLink.Importers;

namespace PrideZa.ZennefenGrpcLink;

/// <summary>One row of the internal forces table: the forces of a member at one of its sections under one loading.</summary>
/// <param name="Index">The row's index in the wire table.</param>
/// <param name="RelativeLocation">The section's position along the member, 0 at its start and 1 at its end.</param>
/// <param name="Side">Which side of a jump the row gives, where two rows share the position.</param>
internal readonly record struct InternalForcesRow(
	long Index,
	int MemberNo,
	LoadIdentifier Loading,
	double RelativeLocation,
	JumpSide Side,
	double N,
	double Qy,
	double Qz,
	double Mx,
	double My,
	double Mz);

/// <summary>Reads the internal forces of the members given, optionally reporting the stage to the user.</summary>
internal delegate InternalForcesRows ReadInternalForces(IReadOnlyCollection<int> memberNos, bool reportStage);

internal sealed partial class InternalForcesRows
{
	private sealed partial class Builder
	{
		/// <summary>Positions this close count as one, where a force jumps.</summary>
		private const double SamePosition = 1e-9;

		/// <summary>
		/// Takes one wire row. The loading is named on the first row of its block and left empty on the
		/// rows that follow it; a loading the model does not know is a result combination when its key says
		/// so (RC1), and its rows are skipped otherwise. Rows that carry a flag in the specification column
		/// (the extremes and totals) are not sections and are skipped, as are rows without a member number,
		/// a position or a member length. Two rows of a member and loading at one position are the two
		/// sides of a jump. Models whose local z axis does not point up have their y and z forces turned to
		/// z up.
		/// </summary>
		public void Add(long index, ReadOnlySpan<TableCell> cells)
		{
			TableCell loadingCell = cells[LoadingColumn];
			LoadIdentifier? loading = loadingCell.IsEmpty ? _lastLoading : LoadingOf(loadingCell.Text);
			_lastLoading = loading;
			if (loading is null
				|| !cells[SpecialFlagColumn].IsEmpty
				|| !cells[MemberNoColumn].TryGetInt(out int memberNo)
				|| !cells[PositionColumn].TryGetFinite(out double position)
				|| _lengthOf(memberNo) is not { } length
				|| length <= 0)
			{
				return;
			}

			if (_loadings.Add(loading))
			{
				Loadings.Add(loading);
			}

			if (!RowsByMember.TryGetValue(memberNo, out List<InternalForcesRow>? rows))
			{
				rows = new List<InternalForcesRow>();
				RowsByMember.Add(memberNo, rows);
			}

			double relative = position / length;
			JumpSide side = JumpSide.None;
			if (rows.Count > 0 && rows[^1].Loading.Equals(loading) && Math.Abs(rows[^1].RelativeLocation - relative) <= SamePosition)
			{
				rows[^1] = rows[^1] with { Side = JumpSide.Before };
				side = JumpSide.After;
			}

			// Turning the local z axis from down to up is a half turn about x: y and z change sign.
			double sign = _zUp ? 1 : -1;
			rows.Add(new InternalForcesRow(
				index,
				memberNo,
				loading,
				relative,
				side,
				ForceOf(cells[FirstForceColumn]),
				sign * ForceOf(cells[FirstForceColumn + 1]),
				sign * ForceOf(cells[FirstForceColumn + 2]),
				ForceOf(cells[FirstForceColumn + 3]),
				sign * ForceOf(cells[FirstForceColumn + 4]),
				sign * ForceOf(cells[FirstForceColumn + 5])));
		}

		private LoadIdentifier? LoadingOf(string key)
		{
			LoadIdentifier? known = _loadOf(key);
			if (known is not null)
			{
				return known;
			}

			if (!key.StartsWith("RC", StringComparison.Ordinal))
			{
				return null;
			}

			if (!_resultCombinations.TryGetValue(key, out LoadIdentifier? resultCombination))
			{
				resultCombination = new LoadIdentifier(key, LoadCaseIdentifierType.ResultCombination);
				_resultCombinations.Add(key, resultCombination);
			}

			return resultCombination;
		}
	}
}
