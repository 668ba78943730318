namespace PrideZa.ZennefenGrpcLink;

/// <summary>A read started in the background for the members of the request that comes next.</summary>
internal sealed class NextMembersFetch<T>
	where T : class
{
	private readonly HashSet<int> _memberNos;
	private readonly Task<T> _read;

	public NextMembersFetch(IReadOnlyCollection<int> memberNos, Func<IReadOnlyCollection<int>, T> read)
	{
		_memberNos = [.. memberNos];
		IReadOnlyCollection<int> nos = memberNos.ToList();
		_read = Task.Run(() => read(nos));
	}

	/// <summary>The number of members read.</summary>
	public int Count => _memberNos.Count;

	/// <summary>
	/// The read's result when it holds all the members, waiting for it to end; false when it holds other
	/// members or failed, with the failure.
	/// </summary>
	public bool TryTake(IReadOnlyCollection<int> memberNos, out T? rows, out Exception? failure)
	{
		rows = null;
		failure = null;
		if (!memberNos.All(_memberNos.Contains))
		{
			return false;
		}

		try
		{
			rows = _read.GetAwaiter().GetResult();
			return true;
		}
		catch (Exception e)
		{
			failure = e;
			return false;
		}
	}
}
