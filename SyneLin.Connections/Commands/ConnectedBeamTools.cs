using CI;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Questions asked of the members of a connection.
	/// </summary>
	public static partial class ConnectedBeamTools
	{
		/// <summary>
		/// Operation ids of members added by an operation carry this offset over the id of that operation.
		/// </summary>
		public const int AddedMemberOperationIdOffset = 1073741824;

		/// <summary>True when the member runs on through the connection.</summary>
		public static bool IsContinuous(IConnectedBeam beam) => beam.IsContinuous();

		/// <summary>True when the member was added to the connection by an operation.</summary>
		public static bool IsAddedMember(IConnectedBeam beam) => (beam.OperationId & AddedMemberOperationIdOffset) != 0;

		/// <summary>True when the member is a negative volume cut out of the other parts.</summary>
		public static bool IsNegative(IConnectedBeam beam) => (beam.BeamType & BeamType.NegativePlate) != 0;

		/// <summary>True when the member is connected by the end of its reference line.</summary>
		public static bool IsConnectedByEndPoint(IConnectedBeam beam) => beam.PositionOnRefLine.IsEqual(1.0);

		/// <summary>The plate's part type name with its sequence number.</summary>
		public static string GetPartTypeNameWithSequence(IPlate plate) => plate.GetPartTypeNameWithSequence();
	}
}
