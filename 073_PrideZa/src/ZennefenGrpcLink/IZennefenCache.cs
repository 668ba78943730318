/*
 * Declares the cache through which the importers read the Zennefen model. The node importer, for
 * one, takes each node by its number and reads the global axes orientation from the import
 * parameters.
 */
using PrideZa.TellaVex;
using PrideZa.ZennefenGrpcLink.Identifiers;
using Zennefen.Api.Rfem.StructureCore;
using LoadCase = Zennefen.Api.Rfem.Loading.LoadCase;
using LoadCombination = Zennefen.Api.Rfem.Loading.LoadCombination;
using MemberEccentricity = Zennefen.Api.Rfem.TypesForMembers.MemberEccentricity;

namespace PrideZa.ZennefenGrpcLink;

/// <summary>The Zennefen model read once per import, its selection and its internal forces.</summary>
internal interface IZennefenCache
{
	bool HasResults { get; }

	RfemApplication ZennefenApp { get; }

	/// <summary>
	/// Their global axes orientation decides whether the node importer negates y and z of every
	/// node, turning a Z-down model to Z up.
	/// </summary>
	ImportParameters ImportParameters { get; }

	void InitializeCache();

	void ClearCache();

	/// <summary>
	/// The node importer treats a null result as a node not in the cache, logging it and skipping
	/// the node.
	/// </summary>
	Node GetNode(int id);

	Member GetMember(int id);

	Material GetMaterial(int id);

	CrossSection GetCrossSection(int id);

	MemberEccentricity GetEccentricity(int id);

	LoadCase GetLoadCase(int id);

	LoadCombination GetLoadCombination(int id);

	IReadOnlyList<LoadIdentifier> GetPrefetchedLoadings();

	IEnumerable<Node> GetSelectedNodes();

	IEnumerable<Member> GetMembers();

	IEnumerable<Member> GetSelectedMembers();

	void PrefetchMembersInternalForcesData(IReadOnlyCollection<int> memberNos, ISet<int>? sentMemberNos);

	void PrefetchNextMembersInternalForcesData(IReadOnlyCollection<int> memberNos);

	IReadOnlyCollection<int> TakeMembersForResults(IReadOnlyCollection<int> memberNos);

	InternalForcesRows GetMembersInternalForcesData(IReadOnlyCollection<int> memberNos);

	void ClearResultsData();
}
