namespace SyneLin.OpenModel.Connection
{
	/// <summary>
	/// The manufacturing items of one connection point: its beams, plates, fasteners, welds, cuts and
	/// concrete blocks. Ids of these items are unique only within one connection.
	/// </summary>
	public class ConnectionData
	{
		public ReferenceElement ConnectionPoint { get; set; }
		public List<BeamData> Beams { get; set; } = new List<BeamData>();
		public List<PlateData> Plates { get; set; } = new List<PlateData>();
		public List<BoltGrid> BoltGrids { get; set; } = new List<BoltGrid>();
		public List<AnchorGrid> AnchorGrids { get; set; } = new List<AnchorGrid>();
		public List<PinGrid> PinGrids { get; set; } = new List<PinGrid>();
		public List<WeldData> Welds { get; set; } = new List<WeldData>();
		public List<ConcreteBlockData> ConcreteBlocks { get; set; } = new List<ConcreteBlockData>();
		public List<CutBeamByBeamData> CutBeamByBeams { get; set; } = new List<CutBeamByBeamData>();
	}
}
