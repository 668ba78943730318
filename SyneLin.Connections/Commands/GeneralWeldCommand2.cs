using System.Collections.Generic;

namespace SyneLin.Connections.Commands
{
	/// <summary>Rules of the general weld command (the second version of the weld between two items).</summary>
	public static class GeneralWeldCommand2
	{
		/// <summary>
		/// True when the edge list is the <c>[0]</c> sentinel of a plate welded all round to a member: the list is
		/// exactly <c>[0]</c>, the first item is a plate that belongs to no member, and the second item is, or
		/// belongs to, a member.
		/// </summary>
		public static bool WeldsAllEdgesToMember(IReadOnlyList<int> firstPlateEdgeIndex, bool firstIsOfMember, bool secondIsOfMember)
			=> firstPlateEdgeIndex != null && firstPlateEdgeIndex.Count == 1 && firstPlateEdgeIndex[0] == 0
				&& !firstIsOfMember && secondIsOfMember;
	}
}
