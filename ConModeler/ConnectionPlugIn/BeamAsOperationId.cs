using SyneLin.Connections.Model;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// A member that an operation produced (a stub, a member built by an operation) is referred to by the id of
	/// that operation with the <see cref="OperationType.AnotherPart"/> flag set, not by a stored member id.
	/// </summary>
	public static class BeamAsOperationId
	{
		/// <summary>True when <paramref name="memberId"/> is an operation-produced member's id, not a stored member's.</summary>
		public static bool IsOperationProducedMember(int memberId) => (memberId & (int)OperationType.AnotherPart) != 0;
	}
}
