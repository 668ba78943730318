using System.Collections.Generic;
using CI.StructModel.Structure;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections
{
	// The parameters of the connection's operations, as the model keeps them by operation id
	// (IConnectionModel.Parameters). Lengths are in metres, angles in radians.

	/// <summary>Parameters of one operation of the connection.</summary>
	public interface IOperationParam
	{
		int OperationId { get; }
	}

	/// <summary>A cleat joining a member to another through angle plates.</summary>
	public interface ICleatParam : IOperationParam
	{
		IConnectedBeam ConnectedMember2 { get; }

		IConnectionPart ConnectedMemberPart { get; }

		IConnectionPart ConnectedMember2Part { get; }

		IPlate ConnectedPlate { get; }

		CleatConnectionType ConnectionType { get; }

		IFastening Fastening { get; }

		IFastening Fastening2 { get; }

		double Offset { get; }

		double Shift { get; }

		PositionCode Position { get; }

		PositionRelatedTo PositionRelatedTo { get; }
	}

	/// <summary>Stiffeners of a member.</summary>
	public interface IStiffenerParam : IOperationParam
	{
		IConnectedBeam Member { get; }

		double Gap { get; }

		bool IsCapPlate { get; }

		/// <summary>Setback of a cap plate; the first value of the first group is used.</summary>
		NumberGroups CapPlateOffset { get; }

		double OffsetTop { get; }

		double OffsetBottom { get; }

		double Rotation { get; }

		PlateShapeCode TubeStiffShape { get; }
	}

	/// <summary>A base plate of a column, anchored to a foundation or a concrete block.</summary>
	public interface IBasePlateParam : IOperationParam
	{
		IConnectedBeam Column { get; }

		ItemType AnchoredTo { get; }

		BasePlateContactType BasePlateContact { get; }

		double MortarJointThickness { get; }

		IFastening Fastening { get; }

		double FoundationBlockHeight { get; }

		/// <summary>Offsets of the foundation block beyond the plate, as text (see DataHelper.ParseToOffset).</summary>
		string FoundationBlockOffset { get; }

		PlateSizeMethodTypes PlateSizeMethod { get; }

		double OffsetLeft { get; }

		double OffsetRight { get; }

		double OffsetTop { get; }

		double OffsetBottom { get; }
	}

	/// <summary>A splice of two members through flange plates.</summary>
	public interface ISpliceParam : IOperationParam
	{
		int ConnectedTo { get; }

		ConnectionType ConnectionType { get; }

		IFastening Fastening { get; }

		double B1 { get; }

		double B2 { get; }

		double Gap { get; }

		double Offset1 { get; }

		double Offset2 { get; }

		double TopOfSteelOffset { get; }
	}

	/// <summary>A fin plate welded to one member and bolted or welded to another.</summary>
	public interface IFinPlateParam : IOperationParam
	{
		IConnectedBeam Member1 { get; }

		ConnectionType ConnectionType { get; }

		IFastening Fastening { get; }

		double Gap { get; }

		double OffsetTop { get; }

		double OffsetBottom { get; }
	}

	/// <summary>An opening cut in a plate of a member.</summary>
	public interface IPlateOpeningParam : IOperationParam
	{
		IConnectedBeam Member { get; }

		IPlate Plate { get; }

		ShapeCode1 ShapeCode { get; }

		PositionCode PositionCode { get; }

		double OffsetX { get; }

		double OffsetY { get; }

		double Rotation { get; }

		double Param1 { get; }

		double Param2 { get; }

		/// <summary>Sizes along X, as text (see DataHelper.ParseToDoubles).</summary>
		string Param11 { get; }

		/// <summary>Sizes along Y, as text (see DataHelper.ParseToDoubles).</summary>
		string Param12 { get; }

		bool OpeningStiffener { get; }

		double OpeningStiffenerWidth { get; }
	}

	/// <summary>An end plate of a member.</summary>
	public interface IEndPlateParam : IOperationParam
	{
		IConnectedBeam Member1 { get; }

		ConnectionType ConnectionType { get; }

		IFastening Fastening { get; }

		PlateSizeMethodTypes PlateSizeMethod { get; }

		double HorizontalShift { get; }

		double OffsetLeft { get; }

		double OffsetRight { get; }

		double OffsetTop { get; }

		double OffsetBottom { get; }
	}

	/// <summary>A plate to plate connection of two end plates.</summary>
	public interface IPlate2PlateParam : IOperationParam
	{
		IConnectedBeam Member1 { get; }

		/// <summary>Distance of the plate from the connection point along the member.</summary>
		double PositionOnMember1 { get; }

		ConnectionType ConnectionType { get; }

		IFastening Fastening { get; }

		PlateSizeMethodTypes PlateSizeMethod { get; }

		double HorizontalShift { get; }

		double OffsetLeft { get; }

		double OffsetRight { get; }

		double OffsetTop { get; }

		double OffsetBottom { get; }
	}

	/// <summary>A stub of a member segment joined by a plate to plate connection.</summary>
	public interface IBeamSegmentStubParam : IOperationParam
	{
		IPlate2PlateParam Plate2Plate { get; }
	}

	/// <summary>An end plate on the flanges of a member.</summary>
	public interface IEndPlateOnFlangesParam : IOperationParam
	{
		IConnectedBeam Member1 { get; }

		ConnectionType ConnectionType { get; }

		IFastening Fastening { get; }

		PlateSizeMethodTypes PlateSizeMethod { get; }

		double OffsetLeft { get; }

		double OffsetRight { get; }

		double OffsetTop { get; }

		double OffsetBottom { get; }
	}

	/// <summary>A tongue plate under a member, with its base plates.</summary>
	public interface ITonguePlateParam : IOperationParam
	{
		IConnectedBeam ConnectedMember { get; }

		ConnectionType ConnectionType { get; }

		TongueType ConnectionTongueType { get; }

		IFastening Fastening { get; }

		double ConnectionOverlap { get; }

		double ConnectionTongueLength { get; }

		double ConnectionXposition { get; }
	}

	/// <summary>A general plate placed by the user.</summary>
	public interface IGeneralPlateParam : IOperationParam
	{
		PlateRelatedTo LocRelatedTo { get; }

		/// <summary>The plate the general plate is placed on.</summary>
		IConnectionPart LocPlate { get; }

		IConnectedBeam LocMember { get; }

		ConnectionPartType LocType { get; }

		PositionCode LocLocation { get; }

		double LocXposition { get; }

		double LocYposition { get; }

		PlateShapeCode Shape { get; }

		double ShapeParam1 { get; }

		double ShapeParam2 { get; }

		double ShapeParam3 { get; }

		double ShapeParam4 { get; }
	}

	/// <summary>Flange wideners of a column.</summary>
	public interface IColumnWidenerParam : IOperationParam
	{
		PlateShapeCode WidenerShapeCode { get; }
	}

	/// <summary>Ribs on a plate.</summary>
	public interface IRibParam : IOperationParam
	{
		PlateShapeCode ShapeCode { get; }

		PlateSideCode SideCode { get; }

		PositionCode Placement { get; }

		int NumberOfRibs { get; }

		double ShapeParam1 { get; }

		double ShapeParam2 { get; }

		double Offset { get; }

		double Delta { get; }
	}

	/// <summary>The concrete block a connector grid creates under its anchor plate.</summary>
	public interface INewConcreteBlockParam
	{
		double FoundationBlockHeight { get; }

		/// <summary>Offsets of the block beyond the plate, read by NumberGroupsHelper.ConvertToOffset.</summary>
		NumberGroups FoundationBlockOffset { get; }
	}

	/// <summary>A connector grid through plates.</summary>
	public interface IConnectorGridParam : IOperationParam
	{
		Fastener FastenerType { get; }

		IFastening Fastening { get; }

		IEnumerable<IPlate> ConnectedPlates { get; }

		IPlate AnchorPlate { get; }

		IPlate AnchorBeamPlate { get; }

		INewConcreteBlockParam NewConcreteBlock { get; }
	}

	/// <summary>A member added to the connection, with the lengths it runs on both sides of the connection point.</summary>
	public interface IAddedMemberParam : IOperationParam
	{
		double AddedMemberLen1 { get; }

		double AddedMemberLen2 { get; }
	}

	/// <summary>A lateral-torsional restraint on a plate of a member.</summary>
	public interface ILateralTorsionalRestraintParam : IOperationParam
	{
		IPlate SupportedPlate { get; }

		bool FullPlateLength { get; }

		/// <summary>Distance of the restrained length's end from the member end.</summary>
		double RestraintXposition { get; }

		SupportTypeInDirrection LateralRestraintType { get; }

		SupportTypeInDirrection TorsionalRestraintType { get; }

		double LateralRestraintStiffness { get; }

		double TorsionalRestraintStiffness { get; }
	}

	/// <summary>A timber connecting plate inserted into a timber member, with its lid and tongue.</summary>
	public interface ITimberConnectingPlateParam : IOperationParam
	{
		IConnectedBeam ConnectedMember { get; }

		IFastening FasteningOnInsertedPlate { get; }

		IFastening FasteningOnTonguePlate { get; }

		double PlateThickness { get; }

		double PlateWidth { get; }

		double PlateHeight { get; }

		double Thickness { get; }

		double ConnectionLidThickness { get; }

		double ConnectionTongueLength { get; }

		double ConnectionTongueWidth { get; }

		double ConnectionXposition { get; }

		double InsertedPlateBoltEndOffset { get; }

		double InsertedPlateSurfaceOffset { get; }
	}

	/// <summary>A timber gusset plate on the faces of timber members, fastened by a grid.</summary>
	public interface ITimberGussetPlateParam : IOperationParam
	{
		IConnectedBeam ConnectedMember { get; }

		IFastening Fastening { get; }
	}

	/// <summary>A gusset plate joining members, bolted or welded.</summary>
	public interface IGussetParam : IOperationParam
	{
		ConnectionType ConnectionType { get; }

		IFastening Fastening { get; }
	}

	/// <summary>A negative volume cut out of the connection's parts.</summary>
	public interface INegativeVolumeParam : IOperationParam
	{
	}
}
