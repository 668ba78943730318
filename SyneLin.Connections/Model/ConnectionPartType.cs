namespace SyneLin.Connections.Model
{
	/// <summary>The role of a plate (or part) in the connection.</summary>
	public enum ConnectionPartType
	{
		None,
		/// <summary>A plate of a member's cross-section: flange, web.</summary>
		Flange,
		Web,
		/// <summary>Plates of a widened column flange.</summary>
		HColumnFlangeWidener,
		/// <summary>Sides of a widener: upper, bottom, left, right, both.</summary>
		Upper,
		Bottom,
		Left,
		Right,
		Both,
		/// <summary>Plates an operation adds: connection plates, stiffeners, splices.</summary>
		ConnectionPart,
		Input,
		FlangePlate,
		WebPlate,
		CapPlate,
		ShearPlate,
		ShearTongue,
		BasePlate,
		SpliceFlange,
		SpliceOrFrame,
		Stiffener,
		StiffenerPlate,
		StiffenerColumn,
		StiffenerOnMember,
		StiffenerCrossingBeam,
		HorizontalStiffener,
		DividingSide,
		FlangeSideSets,
		WebSideSets,
		TopSBase,
		BottomSBase,
		Backing,
		Shim,
		Anchor,
		Caisson,
		/// <summary>Negative volumes: material removed or split, holes cut on a member.</summary>
		RemovedOrSplitMaterial,
		CutOfHolesOnMember,
		/// <summary>A part that exists only while an operation is edited.</summary>
		Temporary,
		TemporaryPart,
		Rib,
		BottomStiffener,
		InsertedPlate,
		ConnectionTonguePlate,
		ConnectionLid,
		ConnectionLidInsertedPlate,

		/// <summary>A fin plate; it keeps its code 512, by which the fin plate operation finds it.</summary>
		FinPlate = 512,
	}

	/// <summary>
	/// The part types of plates by the names the plate operations give them.
	/// </summary>
	public static class PartType
	{
		public const ConnectionPartType BottomStiffener = ConnectionPartType.BottomStiffener;

		public const ConnectionPartType InsertedPlate = ConnectionPartType.InsertedPlate;

		public const ConnectionPartType ConnectionTonguePlate = ConnectionPartType.ConnectionTonguePlate;

		public const ConnectionPartType ConnectionLid = ConnectionPartType.ConnectionLid;

		public const ConnectionPartType ConnectionLidInsertedPlate = ConnectionPartType.ConnectionLidInsertedPlate;
	}

	/// <summary>The kind of a member; the flags combine.</summary>
	[System.Flags]
	public enum BeamType
	{
		Standard = 0,
		Column = 1,
		Stub = 2,
		/// <summary>A member that only carries a weld (a weld member).</summary>
		Weld = 4,
		/// <summary>A virtual member (not drawn, only positions parts).</summary>
		Virtual = 8,
		/// <summary>A work plane made as a member.</summary>
		WorkPlane = 16,
		/// <summary>A negative plate made as a member (cuts material).</summary>
		NegativePlate = 32,
		/// <summary>A pack of fillet plates.</summary>
		FilletPack = 64,
		/// <summary>An arm of a cold-formed member.</summary>
		CfsArm = 128,
		/// <summary>A member that follows a global member of the structural model.</summary>
		GlobalMemberSlave = 256,
		/// <summary>The member has a stub.</summary>
		HAS_STUB = 512,
		/// <summary>A member of a small connection (drawn without labels).</summary>
		SMALL_CONNECTION = 1024,
	}
}
