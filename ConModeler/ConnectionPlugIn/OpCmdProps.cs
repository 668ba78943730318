namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// A command parameter that selects an item of the connection by its id: a member, a plate of a member
	/// or operation, an operation or a concrete block. 0 selects nothing.
	/// </summary>
	public class SelectOpCmdProp
	{
		public int ActualId { get; set; }
	}

	/// <summary>A selection limited to one kind of part (<see cref="PartType"/>).</summary>
	public class SelectOpCmdWithFilterSwitchProp : SelectOpCmdProp
	{
		public RequiredPartType PartType { get; set; }
	}

	/// <summary>The selection of a concrete block's surface by its index.</summary>
	public class ConcreteBlockSurfaceCmdProp : SelectOpCmdProp
	{
	}

	/// <summary>
	/// A reference from a command to a material of the project's library (<c>ConDataContract.Material</c>)
	/// by the library item's id.
	/// </summary>
	public class MatOpCmdProp : SelectOpCmdProp
	{
	}

	/// <summary>A reference to a cross-section of the project's library by its id.</summary>
	public class CssOpCmdProp : SelectOpCmdProp
	{
	}

	/// <summary>A reference to a bolt (or anchor) assembly of the project's library by its id.</summary>
	public class BoltAssemblyOpCmdProp : SelectOpCmdProp
	{
	}

	/// <summary>A reference to a pin of the project's library by its id.</summary>
	public class PinOpCmdProp : SelectOpCmdProp
	{
	}
}

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>A selected plate (a composite id of member or operation and plate index) and the side of it used.</summary>
	public class PlateWithSideCmdProp : SelectOpCmdProp
	{
		public SyneLin.Connections.Data.PlateSideCode PlateSide { get; set; }
	}

	/// <summary>A weld as a command stores it: its material (a library reference), size and type.</summary>
	public class WeldDataCmdProp
	{
		public MatOpCmdProp Material { get; set; }

		public double Size { get; set; }

		public SyneLin.Connections.Data.WeldTypeCode WeldType { get; set; }
	}

	/// <summary>A polygon a command stores as region text (the outline of a plate or of a negative volume).</summary>
	public class RegionDataCmdProp
	{
		public string Shape { get; set; }
	}
}
