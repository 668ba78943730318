namespace SyneLin.OpenModel.Connection
{
	/// <summary>A joint of the model: a node with the members that meet in it.</summary>
	public class ConnectionPoint : OpenElementId
	{
		public string Name { get; set; }
		public ReferenceElement Node { get; set; }
		public List<ConnectedMember> ConnectedMembers { get; set; } = new List<ConnectedMember>();
	}

	/// <summary>A member that meets in a connection point; <see cref="IsContinuous"/> when it runs through.</summary>
	public class ConnectedMember : OpenElementId
	{
		public ReferenceElement MemberId { get; set; }
		public bool IsContinuous { get; set; }
	}
}
