using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// Where each end lands on its nearest candidate, grouped by the member it lands on.
/// </summary>
internal sealed class MemberEndLandings
{
	private readonly Dictionary<Guid, List<Landing>> _byTarget;

	private MemberEndLandings(Dictionary<Guid, List<Landing>> byTarget)
	{
		_byTarget = byTarget;
	}

	/// <summary>
	/// The landing of every end on its nearest candidate, by the member it lands on. An anchor end counts only
	/// where its nearest candidate is met at its own point.
	/// </summary>
	public static MemberEndLandings Find(IEnumerable<MemberEndResolutionInput> ends)
	{
		Dictionary<Guid, List<Landing>> byTarget = new();
		foreach (MemberEndResolutionInput end in ends)
		{
			// An end with no candidates lands nowhere.
			if (end.Candidates.Count == 0)
			{
				continue;
			}

			MemberEndPairing.OrderedCandidate nearest = end.Candidates[0];
			// An anchor counts only within 0.005 of its own point. A station of -0.003 counts and
			// -0.008 does not.
			if (end.IsAnchor && Math.Abs(nearest.Meeting.Station) > 0.005)
			{
				continue;
			}

			Guid memberId = nearest.Candidate.Member.Id;
			if (!byTarget.TryGetValue(memberId, out List<Landing>? landings))
			{
				byTarget[memberId] = landings = [];
			}

			// The point recorded is the meeting point on the candidate, not on the landing member.
			landings.Add(new Landing(end.Member, nearest.Meeting.OnCandidate));
		}

		return new MemberEndLandings(byTarget);
	}

	/// <summary>
	/// The first landing on the member of <paramref name="end"/> that lies between the meeting with
	/// <paramref name="candidate"/> and the end's original point, measured along the member. Returns <c>null</c>
	/// when the candidate is not met short of the end.
	/// </summary>
	public Landing? StrippedBy(MemberEndResolutionInput end, MemberEndPairing.OrderedCandidate candidate)
	{
		// A station at or beyond zero means the candidate is not met short of the end.
		if (candidate.Meeting.Station >= 0
			|| !_byTarget.TryGetValue(end.Member.Id, out List<Landing>? landings)
			|| !MemberEndNormalizer.TryGetAxis(end.Member, out MemberEndNormalizer.MemberAxis axis))
		{
			return null;
		}

		Vector3D outward = axis.Outward(end.Key.AtStart);
		foreach (Landing landing in landings)
		{
			// Measured along the member, so an offset to one side of the member does not count.
			double beyondEnd = Geometry3DMath.Dot(
				Geometry3DMath.Subtract(landing.Point, end.OriginalPoint), outward);
			// Both bounds carry the 0.005 tolerance. With the meeting at -0.3, a landing at -0.1
			// or at 0.004 counts, while one at -0.298 or 0.006 does not.
			if (beyondEnd > candidate.Meeting.Station + 0.005
				&& beyondEnd <= 0.005)
			{
				// The first match in landing order is taken, not the nearest.
				return landing;
			}
		}

		return null;
	}

	public readonly record struct Landing(Member Member, Point3D Point);
}
