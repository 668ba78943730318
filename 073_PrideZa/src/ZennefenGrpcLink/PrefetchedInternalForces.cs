namespace PrideZa.ZennefenGrpcLink;

/// <summary>
/// The internal forces read ahead for the members of one request, and which of them still have to be
/// sent: a synchronization resends members whose forces went out already, and those are not sent
/// again.
/// </summary>
internal sealed class PrefetchedInternalForces
{
	private readonly HashSet<int> _memberNos;
	private readonly ISet<int>? _sentMemberNos;

	/// <param name="memberNos">The members read.</param>
	/// <param name="rows">Their rows; null when nothing was read.</param>
	/// <param name="sentMemberNos">The members whose forces this synchronization has sent, filled as they go out; null outside a synchronization.</param>
	public PrefetchedInternalForces(IReadOnlyCollection<int> memberNos, InternalForcesRows? rows, ISet<int>? sentMemberNos)
	{
		_memberNos = [.. memberNos];
		Rows = rows;
		_sentMemberNos = sentMemberNos;
	}

	public InternalForcesRows? Rows { get; }

	/// <summary>The members read that got no rows.</summary>
	public IEnumerable<int> MembersWithoutRows => _memberNos.Where(no => Rows is null || !Rows.HasRowsOf(no));

	/// <summary>Whether the read holds all the members.</summary>
	public bool Covers(IReadOnlyCollection<int> memberNos) => Rows is not null && memberNos.All(_memberNos.Contains);

	/// <summary>The members whose forces are to go out now, which then count as sent.</summary>
	public IReadOnlyCollection<int> TakeForResults(IReadOnlyCollection<int> memberNos)
	{
		if (_sentMemberNos is null)
		{
			return memberNos;
		}

		List<int> toSend = [.. memberNos.Where(no => !_sentMemberNos.Contains(no))];
		foreach (int no in toSend)
		{
			_sentMemberNos.Add(no);
		}

		return toSend;
	}
}
