using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Converters.Geometric;

/// <summary>
/// Collects the user-facing report of welds that could not be transferred into the geometric
/// input.
/// </summary>
public sealed class UntransferredWeldReport
{
	/// <summary>
	/// The order of connections in All follows dictionary enumeration, which is not guaranteed to
	/// match the order of calls to Add.
	/// </summary>
	private readonly Dictionary<Guid, List<UntransferredWeld>> _byConnection = [];

	private readonly List<UntransferredWeld> _notInAnyConnection = [];

	/// <summary>
	/// Entries here always have a null WeldId, because AddNotImported takes only a name.
	/// </summary>
	private readonly List<UntransferredWeld> _notImported = [];

	/// <summary>
	/// Gets the untransferred welds recorded for the given connection, in the order they were
	/// recorded.
	/// </summary>
	/// <param name="connectionId">Identifier of the connection to look up.</param>
	/// <returns>
	/// The untransferred welds for <paramref name="connectionId"/>; an empty collection if the
	/// connection has none.
	/// </returns>
	public IReadOnlyList<UntransferredWeld> ForConnection(Guid connectionId) =>
		_byConnection.TryGetValue(connectionId, out List<UntransferredWeld>? welds)
			? welds.AsReadOnly()
			: [];

	/// <summary>
	/// Gets the untransferred welds that could not be assigned to any connection.
	/// </summary>
	public IReadOnlyList<UntransferredWeld> NotInAnyConnection => _notInAnyConnection.AsReadOnly();

	/// <summary>
	/// Gets the welds that were not imported at all.
	/// </summary>
	public IReadOnlyList<UntransferredWeld> NotImported => _notImported.AsReadOnly();

	/// <summary>
	/// Gets every untransferred weld: those of all connections, followed by the
	/// not-in-any-connection list and the not-imported list.
	/// </summary>
	public IEnumerable<UntransferredWeld> All => _byConnection.Values.SelectMany(welds => welds)
		.Concat(_notInAnyConnection)
		.Concat(_notImported);

	/// <summary>
	/// Records the untransferred welds of a single connection.
	/// </summary>
	/// <param name="connectionId">Identifier of the connection the welds belong to.</param>
	/// <param name="welds">Untransferred welds of the connection; ignored when empty.</param>
	internal void Add(Guid connectionId, IReadOnlyCollection<UntransferredWeld> welds)
	{
		// An empty collection creates no entry; ForConnection still returns an empty list for that
		// connection.
		if (welds.Count > 0)
		{
			// A second call for the same connection replaces its earlier welds rather than
			// appending to them. The spread copies the caller's collection, so later changes to it
			// do not reach the report.
			_byConnection[connectionId] = [.. welds];
		}
	}

	/// <summary>
	/// Records a weld that could not be assigned to any connection, together with the reason.
	/// </summary>
	/// <param name="weld">The untransferred weld to add.</param>
	internal void AddNotInAnyConnection(UntransferredWeld weld) => _notInAnyConnection.Add(weld);

	/// <summary>
	/// Records a weld that was not imported at all (assigned to no connection).
	/// </summary>
	/// <param name="weldName">The name of the source weld.</param>
	/// <param name="reason">The categorized reason the weld was not imported.</param>
	/// <param name="detail">Optional additional context (e.g. the exception message).</param>
	public void AddNotImported(string weldName, UntransferredWeldReason reason, string? detail = null) =>
		_notImported.Add(new UntransferredWeld(null, weldName, reason, detail));
}
