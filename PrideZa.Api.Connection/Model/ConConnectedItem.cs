namespace PrideZa.Api.Connection.Model
{
	/// <summary>
	/// An item of a connection a client names: a member (<see cref="MemberId"/>), a plate of a member
	/// (<see cref="MemberId"/> and <see cref="PlateSubIndex"/>), a plate an operation made
	/// (<see cref="OperationId"/>, optionally <see cref="PlateSubIndex"/>) or a plate (<see cref="PlateId"/>).
	/// </summary>
	public class ConConnectedItem
	{
		public int? MemberId { get; set; }

		public int? OperationId { get; set; }

		public int? PlateId { get; set; }

		public int? PlateSubIndex { get; set; }
	}
}
