using Zennefen.Api.Rfem.StructureCore;

using PrideZa.ZennefenGrpcLink.Importers;

namespace PrideZa.ZennefenGrpcLink;

/// <summary>
/// One element of a Zennefen member: the part between two consecutive nodes of it (its end nodes and the
/// nodes on it), from <see cref="Start"/> to <see cref="End"/> along the member (0 at its start, 1 at its end).
/// </summary>
internal sealed record MemberSegment(int Index, int StartNode, int EndNode, double Start, double End)
{
	/// <summary>
	/// The elements of the member in order along it, split at the nodes on it that lie between its ends,
	/// leaving out the nodes given.
	/// </summary>
	public static IReadOnlyList<MemberSegment> Of(Member member, IReadOnlyCollection<int> excludedNodes)
	{
		var splits = new List<(int Node, double Position)>();
		if (member.Length > 0 && member.NodesOnMemberAssignment is { } onMember)
		{
			foreach (var row in onMember.Rows.OrderBy(r => r.FromStart))
			{
				double position = row.FromStart / member.Length;
				if (row.Node > 0
					&& !excludedNodes.Contains(row.Node)
					&& row.Node != member.NodeStart && row.Node != member.NodeEnd
					&& position > MemberSections.Tolerance && position < 1 - MemberSections.Tolerance
					&& (splits.Count == 0 || position - splits[^1].Position > MemberSections.Tolerance))
				{
					splits.Add((row.Node, position));
				}
			}
		}

		var nodes = new List<(int Node, double Position)> { (member.NodeStart, 0) };
		nodes.AddRange(splits);
		nodes.Add((member.NodeEnd, 1));
		return [.. Enumerable.Range(0, nodes.Count - 1)
			.Select(i => new MemberSegment(i, nodes[i].Node, nodes[i + 1].Node, nodes[i].Position, nodes[i + 1].Position))];
	}

	/// <summary>The id of the element this segment is imported as.</summary>
	public string ElementObjectId(int memberNo) => MemberImporter.ElementIdentifier(memberNo, Index).GetStringId();

	/// <summary>The id of the element's line.</summary>
	public string SegmentObjectId(int memberNo) => $"{memberNo}-{Index}";
}
