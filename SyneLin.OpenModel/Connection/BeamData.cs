namespace SyneLin.OpenModel.Connection
{
	/// <summary>A member as a part of a connection; an added member points to its <see cref="AddedMember"/>.</summary>
	public class BeamData : OpenElementId
	{
		public string Name { get; set; }
		public bool IsAdded { get; set; }
		public ReferenceElement AddedMember { get; set; }
		public bool IsNegativeObject { get; set; }
		public bool MirrorY { get; set; }
		public List<CutData> Cuts { get; set; } = new List<CutData>();
	}
}
