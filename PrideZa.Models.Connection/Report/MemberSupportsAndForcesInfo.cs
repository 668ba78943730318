namespace PrideZa.Models.Connection.Report
{
	/// <summary>
	/// One row of the report's table of the members' supports and forces: the member end, how it is supported, where
	/// its forces act (as text) and the position of the forces along the member [m].
	/// </summary>
	public class MemberSupportsAndForcesInfo
	{
		public string Name { get; set; }

		public string SupportType { get; set; }

		public string ForcesPositionType { get; set; }

		public double ForcesPosition { get; set; }
	}
}
