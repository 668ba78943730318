/*
 * Caches RFEM model objects fetched over the API connection and serves them by object number.
 * InitializeCache reads base data, the results flag and the axis orientation. It then makes one
 * object-list call and sorts the returned messages into per-type dictionaries, also building
 * "LC"/"CO" string keys for load cases and combinations. The selected members and nodes are read
 * lazily, once, on first request. Internal-force work is delegated to an InternalForcesReads
 * helper built with a factory that binds the current dictionaries and orientation into a reader
 * issuing filtered get_results calls. ClearCache swaps in fresh dictionaries and resets the helper
 * before the next InitializeCache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Zennefen.Api.Rfem;
using Zennefen.Api.Rfem.Loading;
using Zennefen.Api.Rfem.Results;
using Zennefen.Api.Rfem.StructureCore;
using Zennefen.Api.Rfem.TypesForMembers;
using Google.Protobuf;
using PrideZa.Plugin;
using PrideZa.TellaVex;
using PrideZa.ZennefenGrpcLink.Identifiers;
using LoadCase = Zennefen.Api.Rfem.Loading.LoadCase;
using LoadCombination = Zennefen.Api.Rfem.Loading.LoadCombination;
using Material = Zennefen.Api.Rfem.StructureCore.Material;
using MemberEccentricity = Zennefen.Api.Rfem.TypesForMembers.MemberEccentricity;

namespace PrideZa.ZennefenGrpcLink
{
	internal class ZennefenCache : IZennefenCache
	{
		/// <summary>
		/// Assigned only in InitializeCache, so it stays false until that runs.
		/// </summary>
		public bool HasResults { get; private set; }

		public RfemApplication ZennefenApp
		{
			get { return _connector.ZennefenApp; }
		}

		/// <summary>
		/// Defaults to Z-up for both axes until InitializeCache reads the model's base data;
		/// ClearCache restores this default.
		/// </summary>
		public ImportParameters ImportParameters { get; private set; } = new ImportParameters(GlobalAxesOrientation.ZUp, LocalAxesOrientation.ZUp);

		private readonly ApiConnector _connector;

		private readonly IProgressMessaging _messaging;

		private static readonly PrideZa.Diagnostics.IIdeaLogger _logger = Logger.Get("dlubalcache");

		private Dictionary<int, Node> _nodes = new Dictionary<int, Node>();
		private Dictionary<int, Node> _selectedNodes = new Dictionary<int, Node>();
		private Dictionary<int, Member> _members = new Dictionary<int, Member>();
		private Dictionary<int, Member> _selectedMembers = new Dictionary<int, Member>();
		private Dictionary<int, Material> _materials = new Dictionary<int, Material>();
		private Dictionary<int, CrossSection> _crossSections = new Dictionary<int, CrossSection>();
		private Dictionary<int, LoadCase> _loadCases = new Dictionary<int, LoadCase>();
		/// <summary>
		/// Keyed "LC" plus the load case number, with the bare number as the identifier text. For
		/// example, load case 5 gives key "LC5" and identifier "5". The internal-force reader
		/// resolves loading names from result tables through this map.
		/// </summary>
		private Dictionary<string, LoadIdentifier> _loadCasesIdentifiers = new Dictionary<string, LoadIdentifier>();
		private Dictionary<int, LoadCombination> _loadCombinations = new Dictionary<int, LoadCombination>();
		private Dictionary<string, LoadIdentifier> _loadCombisIdentifiers = new Dictionary<string, LoadIdentifier>();
		/// <summary>
		/// Guards ReadSelection so RFEM is queried for the selection only once per cache lifetime;
		/// ClearCache resets it.
		/// </summary>
		private bool _selectionRead;
		private Dictionary<int, MemberEccentricity> _eccentricities = new Dictionary<int, MemberEccentricity>();
		private readonly InternalForcesReads _internalForces;

		public ZennefenCache(ApiConnector connector, IProgressMessaging messaging)
		{
			_connector = connector;
			_messaging = messaging;
			// The helper receives a factory rather than a finished reader, so each reader it
			// obtains binds whatever dictionaries exist when the factory is invoked.
			_internalForces = new InternalForcesReads(ReaderOfCurrentModel);
		}

		public void InitializeCache()
		{
			RfemApplication zennefenApp = _connector.ZennefenApp;

			// First get base data and whether results exist
			BaseData baseData = zennefenApp.GetBaseData();
			_logger.LogInformation("API call 'get_base_data()' succeeded");
			HasResults = zennefenApp.HasResults();
			_logger.LogInformation("API call 'has_results()' succeeded");

			ImportParameters = new ImportParameters(
				SettingsConverter.GetGlobalAxesOrientation(baseData),
				SettingsConverter.GetLocalAxesOrientation(baseData));

			// Get lists of all model objects
			var results = zennefenApp.GetObjectList(
				new List<IMessage>
				{
				new Member(),
				new Node(),
				new CrossSection(),
				new Material(),
				new LoadCase(),
				new LoadCombination(),
				new MemberEccentricity(),
				new ResultCombination()
				},
				false);
			_logger.LogInformation("API call 'get_object_list()' succeeded");

			foreach (var result in results)
			{
				// Entries are keyed by object number, so a later message with the same number
				// overwrites an earlier one.
				if (result is Member member)
					_members[member.No] = member;
				else if (result is Node node)
					_nodes[node.No] = node;
				else if (result is LoadCase loadCase)
				{
					_loadCases[loadCase.No] = loadCase;
					_loadCasesIdentifiers["LC" + loadCase.No.ToString()] = new LoadIdentifier(loadCase.No.ToString(), LoadCaseIdentifierType.LoadCase);
				}
				else if (result is LoadCombination combination)
				{
					_loadCombinations[combination.No] = combination;
					// Mirrors the load case keys with a "CO" prefix. For example, combination 2
					// gives key "CO2" and identifier "2" of the LoadCombination type.
					_loadCombisIdentifiers["CO" + combination.No.ToString()] = new LoadIdentifier(combination.No.ToString(), LoadCaseIdentifierType.LoadCombination);
				}
				else if (result is Material material)
					_materials[material.No] = material;
				else if (result is CrossSection cs)
					_crossSections[cs.No] = cs;
				else if (result is MemberEccentricity ecc)
					_eccentricities[ecc.No] = ecc;
			}
		}

		private void ReadSelection()
		{
			// Once read, the selection stays as first fetched, even if it changes in RFEM, until
			// ClearCache runs.
			if (_selectionRead)
			{
				return;
			}
			var results = _connector.ZennefenApp.GetObjectList(
				new List<IMessage>
				{
				new Member(),
				new Node()
				},
				true);
			_logger.LogInformation("API call 'get_object_list(selected)' succeeded");

			foreach (var result in results)
			{
				if (result is Member member)
					_selectedMembers[member.No] = member;
				else if (result is Node node)
					_selectedNodes[node.No] = node;
			}
			// Set only after the call and loop finish, so if GetObjectList throws, the flag stays
			// false and the next request tries again.
			_selectionRead = true;
			_logger.LogInformation("RFEM selection members={Members} nodes={Nodes}", _selectedMembers.Count, _selectedNodes.Count);
		}

		public void ClearCache()
		{
			ImportParameters = new ImportParameters(GlobalAxesOrientation.ZUp, LocalAxesOrientation.ZUp);

			// Fresh instances are assigned instead of calling Clear. Readers already produced by
			// ReaderOfCurrentModel therefore keep the dictionaries they captured, and those are
			// not emptied under them.
			_nodes = new Dictionary<int, Node>();
			_loadCases = new Dictionary<int, LoadCase>();
			_loadCombinations = new Dictionary<int, LoadCombination>();
			_materials = new Dictionary<int, Material>();
			_crossSections = new Dictionary<int, CrossSection>();
			_members = new Dictionary<int, Member>();
			_selectedMembers = new Dictionary<int, Member>();
			_selectedNodes = new Dictionary<int, Node>();
			_selectionRead = false;
			_eccentricities = new Dictionary<int, MemberEccentricity>();
			_loadCasesIdentifiers = new Dictionary<string, LoadIdentifier>();
			_loadCombisIdentifiers = new Dictionary<string, LoadIdentifier>();
			// Resets the helper's prefetched state so no internal forces from the previous model
			// survive the clear.
			_internalForces.Reset();
		}

		/// <summary>
		/// Get the node from the cache, or null if not found
		/// </summary>
		public Node GetNode(int id)
		{
			return GetOrNull(_nodes, id);
		}

		/// <summary>
		/// Get the member from the cache, or null if not found
		/// </summary>
		public Member GetMember(int id)
		{
			return GetOrNull(_members, id);
		}

		/// <summary>
		/// Get the material from the cache, or null if not found
		/// </summary>
		public Material GetMaterial(int id)
		{
			return GetOrNull(_materials, id);
		}

		/// <summary>
		/// Get the cross-section from the cache, or null if not found
		/// </summary>
		public CrossSection GetCrossSection(int id)
		{
			return GetOrNull(_crossSections, id);
		}

		/// <summary>
		/// Get the eccentricity from the cache, or null if not found
		/// </summary>
		public MemberEccentricity GetEccentricity(int id)
		{
			return GetOrNull(_eccentricities, id);
		}

		/// <summary>
		/// Get the load case from the cache, or null if not found
		/// </summary>
		public LoadCase GetLoadCase(int id)
		{
			return GetOrNull(_loadCases, id);
		}

		/// <summary>
		/// Get the load combination from the cache, or null if not found
		/// </summary>
		public LoadCombination GetLoadCombination(int id)
		{
			return GetOrNull(_loadCombinations, id);
		}

		/// <summary>
		/// Load cases and load combinations prefetched with the internal forces.
		/// </summary>
		public IReadOnlyList<LoadIdentifier> GetPrefetchedLoadings()
		{
			return _internalForces.PrefetchedLoadings;
		}

		/// <summary>
		/// Nodes selected in RFEM, read on first request.
		/// </summary>
		public IEnumerable<Node> GetSelectedNodes()
		{
			ReadSelection();
			// ToList hands the caller a snapshot, detached from the cache's dictionary.
			return _selectedNodes.Values.ToList();
		}

		/// <summary>
		/// Get all members from the RFEM
		/// </summary>
		/// <returns>Enumerated List of members </returns>
		public IEnumerable<Member> GetMembers()
		{
			return _members.Values.ToList();
		}

		/// <summary>
		/// Get all selected members from the RFEM, read on first request.
		/// </summary>
		public IEnumerable<Member> GetSelectedMembers()
		{
			ReadSelection();
			return _selectedMembers.Values.ToList();

		}

		/// <summary>
		/// Forwards both collections unchanged to the internal-force helper, which decides what to
		/// fetch.
		/// </summary>
		public void PrefetchMembersInternalForcesData(IReadOnlyCollection<int> memberNos, ISet<int> sentMemberNos)
		{
			_internalForces.Prefetch(memberNos, sentMemberNos);
		}

		public void PrefetchNextMembersInternalForcesData(IReadOnlyCollection<int> memberNos)
		{
			_internalForces.PrefetchNext(memberNos);
		}

		public IReadOnlyCollection<int> TakeMembersForResults(IReadOnlyCollection<int> memberNos)
		{
			return _internalForces.TakeForResults(memberNos);
		}

		public InternalForcesRows GetMembersInternalForcesData(IReadOnlyCollection<int> memberNos)
		{
			return _internalForces.Get(memberNos);
		}

		public void ClearResultsData()
		{
			_internalForces.ClearResults();
		}

		/// <summary>
		/// Copying the fields into locals makes the returned delegate use the dictionaries and
		/// orientation current at this moment. A later ClearCache or ImportParameters reassignment
		/// does not change them.
		/// </summary>
		private ReadInternalForces ReaderOfCurrentModel()
		{
			var loadCases = _loadCasesIdentifiers;
			var loadCombinations = _loadCombisIdentifiers;
			var members = _members;
			var orientation = ImportParameters.LocalAxesOrientation;
			// Each loading name is looked up first among load cases, then among load combinations.
			// A member's length is null when its number is not cached.
			return (memberNos, reportStage) => FetchMembersInternalForcesData(
					memberNos,
					reportStage,
					table => InternalForcesRows.Read(
							table,
							loading => GetOrNull(loadCases, loading) ?? GetOrNull(loadCombinations, loading),
						memberNo => GetOrNull(members, memberNo)?.Length,
						orientation));
		}

		private InternalForcesRows FetchMembersInternalForcesData(
			IReadOnlyCollection<int> memberNos,
			bool reportStage,
			Func<byte[], InternalForcesRows> read)
		{
			// The member numbers become a comma-separated filter; for example, members 4, 7 and 9
			// give "4,7,9".
			var filter = string.Join(",", memberNos);
			var filters = new List<ResultsFilter>
			{
				new ResultsFilter
				{
					ColumnId = "member_no",
					FilterExpression = filter
				},
			};

			// The progress stage is reported only when the caller asks for it, so repeated
			// background fetches can stay silent.
			if (reportStage)
			{
				_messaging.SetStageLocalised(0, 0, LocalisedMessage.MemberInternalForcesData);
			}

			// One stopwatch times both steps. rpcMs is captured right after GetResults, and the
			// read time is derived at logging as total minus rpcMs. For example, a 120 ms call
			// followed by a 30 ms parse logs ms=120 and readMs=30.
			var rpcTimer = Stopwatch.StartNew();
			var res = ZennefenApp.GetResults(ResultsType.MemberInternalForces, filters);
			var rpcMs = rpcTimer.ElapsedMilliseconds;
			// The raw result bytes are parsed by the supplied delegate, which carries the loading
			// and member lookups bound in ReaderOfCurrentModel.
			var internalForces = read(res);
			_logger.LogInformation(
				"API call 'get_results()' succeeded filter='{Filter}' bytes={Bytes} rows={Rows} cols={Cols} ms={Ms} readMs={ReadMs} workingSetMB={WorkingSetMb} managedMB={ManagedMb} columnIds='{ColumnIds}'",
				filter,
				res.Length,
				internalForces.Table.Rows,
				internalForces.Table.Columns,
				rpcMs,
				rpcTimer.ElapsedMilliseconds - rpcMs,
				ProcessMemory.WorkingSetMb,
				ProcessMemory.ManagedMb,
				string.Join(",", internalForces.Table.ColumnIds));
			return internalForces;
		}

		/// <summary>
		/// The class constraint lets a missing key return null instead of throwing, and every GetX
		/// lookup above relies on that.
		/// </summary>
		private static TValue GetOrNull<TKey, TValue>(Dictionary<TKey, TValue> dict, TKey key)
			where TValue : class
		{
			return dict.TryGetValue(key, out var val) ? val : null;
		}
	}
}
