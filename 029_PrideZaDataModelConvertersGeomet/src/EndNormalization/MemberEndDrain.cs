using PrideZa.DataModel.Collections;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// Settles member ends in dependency order.
/// </summary>
/// <remarks>
/// <para>
/// An end is settled at its first covering candidate once every candidate member it meets on the way there is final.
/// An end whose next candidate belongs to a member that is not final yet parks on that member. It is worked again
/// once that member becomes final.
/// </para>
/// <para>
/// Where the waits form a cycle, no end can move. The parked end ranked first is then settled against the geometry
/// as it stands. Ranking puts the shortest travel to the nearest remaining candidate first, then the larger section
/// at the end, then the stable order by source id, name and end.
/// </para>
/// </remarks>
public static class MemberEndDrain
{
	/// <summary>
	/// Settles all the ends in <paramref name="state"/>, in place.
	/// </summary>
	public static void Resolve(MemberEndResolutionState state)
	{
		// Indexes into this list follow the stable order. The run uses them as queue priorities
		// and as the last tie-break.
		Run run = new(state, WaitingInStableOrder(state));
		while (run.WaitingCount > 0)
		{
			// Ends settled by the cycle break count as progress for this round.
			int waitingBefore = run.WaitingCount;
			run.Drain();
			if (run.WaitingCount > 0)
			{
				run.BreakOneCycle();
			}

			// The break always settles its end, so this pass's own progress can never read as none: the guard is what
			// keeps a mistake here from turning into a loop.
			if (run.WaitingCount >= waitingBefore)
			{
				throw new InvalidOperationException(
					$"Member end resolution made no progress with {run.WaitingCount} ends left to settle.");
			}
		}
	}

	/// <summary>
	/// Every end not yet settled, in a stable order: by the member's source id, then by its name, then by end.
	/// </summary>
	private static List<WaitingEnd> WaitingInStableOrder(MemberEndResolutionState state)
	{
		List<WaitingEnd> ends = [];
		foreach (MemberEndResolutionInput input in state.Ends)
		{
			if (state.IsSettled(input.Key))
			{
				continue;
			}

			// The section area is taken once here, because the cycle-break ranking reads it on
			// every comparison.
			ends.Add(new WaitingEnd(input, SectionAreaOf(input)));
		}

		ends.Sort((left, right) =>
		{
			int bySource = left.Input.Member.SourceId.CompareTo(right.Input.Member.SourceId);
			if (bySource != 0)
			{
				return bySource;
			}

			int byName = string.CompareOrdinal(left.Input.Member.Name, right.Input.Member.Name);
			// Since false sorts before true, a member's far end comes before its start end.
			return byName != 0 ? byName : left.Input.Key.AtStart.CompareTo(right.Input.Key.AtStart);
		});
		return ends;
	}

	/// <summary>
	/// Settles <paramref name="key"/> at its first covering candidate when every candidate before it belongs to a
	/// final member. Otherwise returns <c>false</c>, with <paramref name="waitsOn"/> set to the member still to be
	/// resolved.
	/// </summary>
	private static bool TrySettleAgainstFinalGeometry(MemberEndResolutionState state, MemberEndKey key,
		out Guid waitsOn)
	{
		waitsOn = Guid.Empty;
		// The loop walks a copy because Drop and RefuseForOwnLength act on the remaining
		// candidates while it runs.
		foreach (MemberEndPairing.OrderedCandidate candidate in new List<MemberEndPairing.OrderedCandidate>(
			state.RemainingCandidates(key)))
		{
			if (!state.IsMemberFinal(candidate.Candidate.Member.Id))
			{
				waitsOn = candidate.Candidate.Member.Id;
				return false;
			}

			switch (state.Weigh(key, candidate))
			{
				case MemberEndCandidateVerdict.NotCovered:
					state.Drop(key, candidate);
					continue;
				case MemberEndCandidateVerdict.ConsumesOwnMember:
					state.RefuseForOwnLength(key, candidate);
					continue;
				default:
					MemberEndResolver.SettleAtFirstCoveringCandidate(state, key);
					return true;
			}
		}

		// An end whose candidates were all dropped or refused still settles here, so an end with
		// no candidate never parks.
		MemberEndResolver.SettleAtFirstCoveringCandidate(state, key);
		return true;
	}

	/// <summary>
	/// <paramref name="first"/> ranks before <paramref name="second"/>: it has the shorter travel or, on equal
	/// travel, the larger section at its end.
	/// </summary>
	private static bool HasHigherPriority(long firstTravel, WaitingEnd first, long secondTravel, WaitingEnd second)
	{
		// On equal travel and equal area this is false both ways, so ComparePriority falls through
		// to the index.
		return firstTravel.CompareTo(secondTravel) is not 0
			? firstTravel < secondTravel
			: first.SectionArea > second.SectionArea;
	}

	/// <summary>
	/// The distance along the member at which its nearest remaining candidate is met, in whole steps of 0.005. The
	/// station comes out of floating point, so two ends that coincide can differ in the last bit. Rounding keeps
	/// such a difference from changing the order.
	/// </summary>
	private static long QuantizedTravel(MemberEndResolutionState state, MemberEndKey key)
	{
		// The station is made absolute first. A station of -0.0124 gives 2.48 and rounds to 2,
		// while -0.0126 gives 3.
		return (long)Math.Round(Math.Abs(NearestInPlay(state, key).Meeting.Station) / 0.005);
	}

	private static MemberEndPairing.OrderedCandidate NearestInPlay(MemberEndResolutionState state, MemberEndKey key)
	{
		foreach (MemberEndPairing.OrderedCandidate first in state.RemainingCandidates(key))
		{
			return first;
		}

		// A waiting end always has a candidate left; reaching this is a caller's mistake.
		throw new InvalidOperationException($"The end {key} is waiting with no candidate left to wait for.");
	}

	/// <summary>
	/// The envelope area of the cross-section at the end, or zero where no envelope can be taken.
	/// </summary>
	private static double SectionAreaOf(MemberEndResolutionInput end)
	{
		EntityList<MemberSegment> segments = end.Member.MemberSegments;
		// The start end reads the first segment's start section, and the far end reads the last
		// segment's end section.
		MemberSegment segment = end.Key.AtStart ? segments[0] : segments[^1];
		bool atEnd = !end.Key.AtStart;
		if (!MemberSweptVolume.TryGetEnvelope(atEnd ? segment.EndCrossSection : segment.StartCrossSection,
			out SectionEnvelope envelope))
		{
			return 0;
		}

		// This is the area of the envelope's rectangle, not of the section's own shape.
		return envelope.Width * envelope.Height;
	}

	private sealed class Run
	{
		private readonly MemberEndResolutionState _state;
		private readonly List<WaitingEnd> _ends;
		private readonly long[] _travel;

		/// <summary>
		/// Every parked end, by priority, so a cycle is broken at the highest-priority end and not at whichever end
		/// happens to come first by index.
		/// </summary>
		private readonly SortedSet<int> _byPriority;
		private readonly Dictionary<Guid, List<int>> _parkedOn = new();
		/// <summary>
		/// Both queues are keyed by index, so each pass works its ends in the stable order.
		/// </summary>
		private PriorityQueue<int, int> _thisPass = new();
		private PriorityQueue<int, int> _nextPass = new();
		private int _cursor = -1;

		public Run(MemberEndResolutionState state, List<WaitingEnd> ends)
		{
			_state = state;
			_ends = ends;
			_travel = new long[ends.Count];
			_byPriority = new SortedSet<int>(Comparer<int>.Create(ComparePriority));
			for (int i = 0; i < ends.Count; i++)
			{
				_thisPass.Enqueue(i, i);
			}

			WaitingCount = ends.Count;
		}

		public int WaitingCount { get; private set; }

		/// <summary>
		/// Settles every end that can move now and parks any that depend on a member not yet final. It stops when
		/// a pass settles nothing.
		/// </summary>
		public void Drain()
		{
			// Each round works this pass and then swaps in the next one, which holds waiters freed
			// behind the cursor.
			bool anySettled = true;
			while (anySettled)
			{
				anySettled = false;
				_cursor = -1;
				while (_thisPass.TryDequeue(out int index, out _))
				{
					_cursor = index;
					MemberEndKey key = _ends[index].Input.Key;
					if (MemberEndDrain.TrySettleAgainstFinalGeometry(_state, key, out Guid waitsOn))
					{
						Settled(index);
						anySettled = true;
					}
					else
					{
						Park(index, waitsOn);
					}
				}

				(_thisPass, _nextPass) = (_nextPass, _thisPass);
			}

			// With the cursor at -1, waiters freed by a cycle break go into this pass, which the
			// next Drain works first.
			_cursor = -1;
		}

		/// <summary>
		/// Settles the highest-priority parked end against the geometry as it stands.
		/// </summary>
		public void BreakOneCycle()
		{
			// After Drain every waiting end has parked, so the set holds them all.
			int index = _byPriority.Min;
			MemberEndKey key = _ends[index].Input.Key;
			// This settles against geometry that may not be final, because every member it waits
			// on is itself waiting.
			MemberEndResolver.SettleAtFirstCoveringCandidate(_state, key);
			Settled(index);
		}

		private void Park(int index, Guid waitsOn)
		{
			// Re-sorted at the travel to its nearest remaining candidate.
			_byPriority.Remove(index);
			// The end was removed just above before its travel changes. The set orders by _travel
			// and would not find an entry whose key changed in place.
			_travel[index] = QuantizedTravel(_state, _ends[index].Input.Key);
			_byPriority.Add(index);

			if (!_parkedOn.TryGetValue(waitsOn, out List<int>? ends))
			{
				ends = [];
				_parkedOn[waitsOn] = ends;
			}

			ends.Add(index);
		}

		private void Settled(int index)
		{
			_byPriority.Remove(index);
			WaitingCount--;
			Guid memberId = _ends[index].Input.Key.MemberId;
			// Waiters wake only once this member is final, so settling one end of a member may
			// release nobody.
			if (!_state.IsMemberFinal(memberId) || !_parkedOn.Remove(memberId, out List<int>? waiters))
			{
				return;
			}

			// A waiter past the cursor still comes later in this pass. One at or behind it goes to
			// the next pass, which keeps each pass in ascending index order.
			foreach (int waiter in waiters)
			{
				// A waiter may already have been settled by a cycle break.
				if (!_state.IsSettled(_ends[waiter].Input.Key))
				{
					(waiter > _cursor ? _thisPass : _nextPass).Enqueue(waiter, waiter);
				}
			}
		}

		/// <summary>
		/// The shorter travel comes first, then the larger section, then the stable order.
		/// </summary>
		private int ComparePriority(int left, int right)
		{
			// Equal indices must compare as zero so that Remove finds the entry.
			if (left == right)
			{
				return 0;
			}

			WaitingEnd first = _ends[left];
			WaitingEnd second = _ends[right];
			if (HasHigherPriority(_travel[left], first, _travel[right], second))
			{
				return -1;
			}

			if (HasHigherPriority(_travel[right], second, _travel[left], first))
			{
				return 1;
			}

			// The index follows the stable order, so ties never depend on the order the members were given in.
			return left.CompareTo(right);
		}
	}

	private readonly record struct WaitingEnd(MemberEndResolutionInput Input, double SectionArea);
}
