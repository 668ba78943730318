namespace PrideZa.ZennefenGrpcLink.Importers;

using System.Globalization;
using SyneLin.OpenModel.Result;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.Plugin;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Results;
using PrideZa.Diagnostics;
using System.Diagnostics;

/// <summary>
/// Supplies member internal forces in the local system, with every load case of a member filled out
/// to the same set of positions.
/// </summary>
internal class ResultsImporter : BimLinkObject, IInternalForcesImporter<IIdeaMember1D>
{
	private readonly IIdeaLogger _logger = Logger.Get("importers.resultsimporter");
	private readonly IZennefenCache _zennefenCache;
	private readonly IProgressMessaging _messaging;

	// Minimum time between progress messages, in milliseconds.
	private const long ProgressReportIntervalMs = 250;

	public ResultsImporter(IZennefenCache zennefenCache, IProgressMessaging messaging)
	{
		this._zennefenCache = zennefenCache;
		this._messaging = messaging;
	}

	public IEnumerable<ResultsData<IIdeaMember1D>> GetResults(IReadOnlyList<IIdeaMember1D> members)
	{
		_logger.LogInformation("Starting processing of results", null);

		if (!_zennefenCache.HasResults)
		{
			_logger.LogInformation("Model has no results available", null);
			return Enumerable.Empty<ResultsData<IIdeaMember1D>>();
		}

		var sw = Stopwatch.StartNew();

		// Keys are member numbers. ToDictionary throws on a duplicate number, and the cast throws
		// if a member token is not an IntIdentifier.
		var importedMemberIdMap = members.ToDictionary(m => ((IntIdentifier<IIdeaMember1D>)m.Token).Id);

		// Keep only the members this import actually targets.
		var membersForResults = importedMemberIdMap.Count != 0
			? _zennefenCache.TakeMembersForResults(importedMemberIdMap.Keys)
			: Array.Empty<int>();

		if (membersForResults.Count == 0)
		{
			return Enumerable.Empty<ResultsData<IIdeaMember1D>>();
		}

		var result = new InternalForcesBuilder<IIdeaMember1D>(ResultLocalSystemType.LCS);

		var internalForcesData = _zennefenCache.GetMembersInternalForcesData(membersForResults);
		if (internalForcesData is null || !internalForcesData.HasForces)
		{
			_logger.LogInformation("Internal-forces result table is empty or has too few columns ({Count}) — skipping results import of members='{Members}'.",
				internalForcesData?.Table.Columns ?? 0, string.Join(",", membersForResults));
			return Enumerable.Empty<ResultsData<IIdeaMember1D>>();
		}

		// Rows of the requested members.
		var rows = internalForcesData.RowsOf(membersForResults);
		int total = rows.Count;

		// Build the section set per member and load case.
		_messaging.SetStage(1, total, "Importing internal forces");
		// Progress is throttled to one report per 250 ms. Because this starts at 0, a loop
		// finishing within 250 ms reports only the final 1.0.
		long lastReportMs = 0;

		var sections = new MemberSections();
		for (int i = 0; i < total; i++)
		{
			sections.Add(rows[i]);

			long now = sw.ElapsedMilliseconds;
			if (now - lastReportMs >= ProgressReportIntervalMs)
			{
				// i is always below total here, so the value stays under 1 until the explicit 1.0
				// below.
				_messaging.SetStageProgress((float)i / total);
				lastReportMs = now;
			}
		}

		sections.Complete();

		_messaging.SetStageProgress(1.0);

		// The skipping-steps message is posted only when this stage took at least 250 ms.
		if (sw.ElapsedMilliseconds >= ProgressReportIntervalMs)
		{
			_messaging.SetStageLocalised(0, 0, LocalisedMessage.SkippingSteps);
		}

		// Missing positions are filled by linear interpolation, then forces are committed.
		InterpolateAndCommit(result, sections.ByMember, importedMemberIdMap);

		// Requested members without rows are only logged. They get no forces and do not fail the
		// import.
		var missing = membersForResults.Where(no => !sections.ByMember.ContainsKey(no)).ToList();
		if (missing.Count > 0)
		{
			_logger.LogInformation("Internal forces missing for members='{WithoutResults}' of {Members} requested", string.Join(",", missing), membersForResults.Count);
		}

		_logger.LogDebug("Internal forces imported members='{Members}' withResults={WithResults} rows={Rows} ms={Ms}", string.Join(",", membersForResults), sections.ByMember.Count, total, sw.ElapsedMilliseconds);
		return result;
	}

	/// <summary>
	/// Rounds to the shortest decimal form of the nearest float. For example, 0.1 becomes float
	/// 0.1, formats as "0.1" and parses back to 0.1, not 0.100000001490116.
	/// </summary>
	internal static double ToFloatPrecision(double value)
	{
		Span<char> buffer = stackalloc char[32];
		_ = ((float)value).TryFormat(buffer, out int charsWritten, "R", CultureInfo.InvariantCulture);
		return double.Parse(buffer[..charsWritten], NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Fills positions missing in the <see cref="SectionForces"/> of each load case by interpolation and adds the internal forces
	/// through <see cref="InternalForcesBuilder{T}"/>.
	/// </summary>
	private void InterpolateAndCommit(InternalForcesBuilder<IIdeaMember1D> builder, Dictionary<int, Dictionary<LoadIdentifier, List<SectionForces>>> sectionsByMember, Dictionary<int, IIdeaMember1D> memberById)
	{
		// Caches load case lookups across members, so Get runs once per load case.
		Dictionary<LoadIdentifier, IIdeaLoadCase> loadCaseMap = new();

		// For each member and load case, add internal forces to builder.
		foreach (var (memberNo, loadCaseMapInput) in sectionsByMember)
		{
			IIdeaMember1D rfemMember = memberById[memberNo];

			// Collect all distinct positions across load cases for this member.
			List<double> positions = MemberSections.UnionOfPositions(loadCaseMapInput.Values);

			// Process each load case separately (each gets its own set of positions).
			foreach (var (loadCaseId, loadCaseForcesInput) in loadCaseMapInput)
			{
				// Sort forces by position ascending.
				loadCaseForcesInput.Sort((a, b) => a.RelativeLocation.CompareTo(b.RelativeLocation));

				// Insert NaN placeholders for missing positions, then interpolate.
				List<SectionForces> loadCaseForces = MemberSections.FillMissingPositions(loadCaseForcesInput, positions);

				if (!loadCaseMap.TryGetValue(loadCaseId, out IIdeaLoadCase? loadCaseInput))
				{
					loadCaseInput = Get<IIdeaLoadCase>(loadCaseId);
					loadCaseMap.Add(loadCaseId, loadCaseInput);
				}

				// Feed all sections with forces of given load case into builder.
				var sections = builder.For(rfemMember, loadCaseInput);

				// Positions go in ascending order and are not rounded. Only the force components
				// are cut to float precision.
				foreach (SectionForces forces in loadCaseForces)
				{
					sections.Add(
						forces.RelativeLocation,
						ToFloatPrecision(forces.N),
						ToFloatPrecision(forces.Qy),
						ToFloatPrecision(forces.Qz),
						ToFloatPrecision(forces.Mx),
						ToFloatPrecision(forces.My),
						ToFloatPrecision(forces.Mz));
				}
			}
		}
	}
}
