// The record ids under which the connection modeler's commands keep their parameters (the names the
// connection converters read them by), and the small codes and parameter objects those commands store.
using System;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>The record ids of the base plate command.</summary>
	public static class IdPL
	{
		public const int MEMBER_REFERENCE_ID = 1;
		public const int DIM_U = 3;
		public const int DIM_D = 4;
		public const int CONCRETE_MATERIAL = 7;
		public const int DIM_L = 9;
		public const int DIM_R = 10;
		public const int ORIENTATION = 12;
		public const int OFFSET = 13;
		public const int SIZE_CALCULATE_METHOD = 14;
		public const int SHEAR_FORCE_TRANSFER = 15;
		public const int SHEAR_LUG_SECTION = 16;
		public const int SHEAR_LUG_LENGTH = 17;
		public const int HEIGHT = 18;
		public const int COORDINATE_SYSTEM_TYPE = 19;
		public const int ROTATION = 20;
		public const int CONTACT_TYPE = 21;
		public const int MORTAR_THICKNESS = 22;
		public const int FLANGES_WELD = 25;
		public const int RADIUS_OUTER = 27;
		public const int RADIUS_INNER = 28;
		public const int SHEAR_LUG_ANGLE = 30;
		public const int SHEAR_LUG_POSITION = 31;
		public const int SHEAR_LUG_FLANGE_WELD = 32;
		public const int SHEAR_LUG_WEB_WELD = 33;
		public const int CONCRETE_BLOCK_ITEM_TYPE = 34;
		public const int CONCRETE_BLOCK_ACTUALID = 35;
		public const int CUT_PART_PARAMETER = 36;
		public const int CONCRETE_SURFACE_BASE = 37;
	}

	/// <summary>
	/// The record ids shared by the stiffener and splice commands (one name may stand for another parameter of
	/// the other command under the same id).
	/// </summary>
	public static class CommRsProp
	{
		public const int Hitting = 1;
		public const int PositionX = 2;
		public const int Inclination = 3;
		public const int B1 = 3;
		public const int RepeatCount = 4;
		public const int B2 = 4;
		public const int RepeatCountDeltaX = 5;
		public const int Offset1 = 5;
		public const int Clearance = 6;
		public const int Offset2 = 6;
		public const int Type = 7;
		public const int Alternative = 8;
		public const int SpliceSelectPlate = 9;
		public const int Side = 11;
		public const int Position = 12;
		public const int TransversalWeld = 12;
		public const int Width = 13;
		public const int CutCorners = 14;
		public const int SplicedToMember = 14;
		public const int CutSize = 15;
		public const int BackingPlate = 15;
		public const int OffsetTop = 16;
		public const int BackingPlateMprl = 16;
		public const int OffsetBottom = 17;
		public const int BackingPlateOffset = 17;
		public const int SplicedMember = 18;
		public const int DimensioningOf = 19;
		public const int TopOfSteelOffset = 20;
		public const int Height = 21;
		public const int Gap = 22;
	}

	/// <summary>The further record ids of the stiffener command.</summary>
	public static class StfRsProp
	{
		public const int SelectPart = 25;
		public const int SelectOpSimple = 26;
		public const int FlangesWeld = 27;
	}

	/// <summary>The record id of a command's position reference (unique or not); a command holding two keeps the second at +1000.</summary>
	public static class FinalNaming
	{
		public const int PositionReference = 432;
	}

	/// <summary>The record ids of the opening command, under the names the opening's reader uses.</summary>
	public static class EPlateCIndex
	{
		public const int CrossSectionPart = (int)OpeningLibCmd.OpeningCmdItemIds.PlateRef;
		public const int Shape = (int)OpeningLibCmd.OpeningCmdItemIds.Shape;
		public const int X = (int)OpeningLibCmd.OpeningCmdItemIds.XPosition;
		public const int Ecc = (int)OpeningLibCmd.OpeningCmdItemIds.Eccentricity;
		public const int Width = (int)OpeningLibCmd.OpeningCmdItemIds.Width;
		public const int Depth = (int)OpeningLibCmd.OpeningCmdItemIds.Depth;
		public const int RoundingRadius = (int)OpeningLibCmd.OpeningCmdItemIds.RoundingRadius;
		public const int Angle = (int)OpeningLibCmd.OpeningCmdItemIds.Rotation;
		public const int DiameterCirRad = (int)OpeningLibCmd.OpeningCmdItemIds.Diameter;
		public const int S = (int)OpeningLibCmd.OpeningCmdItemIds.NVert;
		public const int PosRectEllCir = (int)OpeningLibCmd.OpeningCmdItemIds.Location;
		public const int DimPlate = (int)OpeningLibCmd.OpeningCmdItemIds.WidthsString;
		public const int DimPlate2 = (int)OpeningLibCmd.OpeningCmdItemIds.DepthsString;
		public const int IsConStiffEll = (int)OpeningLibCmd.OpeningCmdItemIds.Stiffener;
		public const int ConStiffEllThk = (int)OpeningLibCmd.OpeningCmdItemIds.StiffenerPlateThickness;
		public const int ConStiffEllMat = (int)OpeningLibCmd.OpeningCmdItemIds.StiffenerPlateMaterial;
		public const int ConStiffEllWidth = (int)OpeningLibCmd.OpeningCmdItemIds.StiffenerWidth;
	}

	/// <summary>The record ids of the gusset command.</summary>
	public enum GussetCommandProp
	{
		Member = 1,
		ConnectedToType = 2,
		Plate = 3,
		FlangeMember = 4,
		FlangeFilter = 5,
		Width = 13,
		Height = 14,
		PositionX = 15,
		PlateShape = 16,
		ShapeParam1 = 17,
		ShapeParam2 = 18,
		Gap = 20,
		Position = 21,
		NotchType = 22,
		ConnectionType = 23,
		WeldPlateData = 25,
		NotchGap = 26,
		BottomSelect = 29,
		SideSelect = 30,
	}

	/// <summary>The record ids of the lateral and torsional restraint command.</summary>
	public enum LTROperationProp
	{
		SupportedPlate = 1,
		FullPlate = 2,
		PositionPlateX = 3,
		Length = 4,
		RestraintType = 5,
		Spacing = 6,
		TorSupportType = 7,
		TorStiffness = 8,
		LatSupportType = 9,
		LatStiffness = 10,
	}

	/// <summary>The record ids of the fastener grid command beside its grid (the fastener kind, the foundation block and its shear lug).</summary>
	public enum FastenerGridOperationProp
	{
		ShearLugFlangesWeld = 105,
		ShearLugWebWeld = 106,
		FastenerType = 10000,
		ConcreteBlockItemType = 10002,
		ConcreteBlock = 10003,
		PlatePartType = 10004,
		PlatePartWithSideG = 10005,
		PlatePartWithSideF = 10007,
		FoundationBlockMaterial = 10008,
		FoundationBlockOffset = 10009,
		FoundationBlockHeight = 10010,
		ShearForceTransferMethod = 10011,
		ShearLugCrossSection = 10013,
		ShearLugLength = 10014,
		ContactType = 10015,
		MortarThickness = 10016,
		ShearLugOffsetXY = 10017,
		ShearLugRotation = 10018,
		DefinedBy = 10019,
		CoordinateSystem = 10020,
	}

	/// <summary>What the added-member command adds: a member of plates, or a member put into a hole (a negative volume).</summary>
	public enum AddedMemberType
	{
		Plate,
		AddingIntoHole,
	}

	/// <summary>How an added member's coordinate system is given: by points or by a coordinate system.</summary>
	public enum DefineBy
	{
		Points,
		System,
	}

	/// <summary>How the shear force of a base is carried into the concrete, as the commands store it.</summary>
	public enum ShearForceTransferMethods
	{
		Friction,
		Anchors,
		ShearLug,
		ApplyOnConcrete,
	}

	/// <summary>The offsets of a foundation block's sides from the plate as the commands store them (text "left right top bottom").</summary>
	public class OffsetCmdProp
	{
		public string Value { get; set; }
	}

	/// <summary>The diameter of the mandrel a reinforcement anchor is bent around.</summary>
	public class DiameterOfMandrelCmdProp
	{
		public double Value { get; set; }
	}

	/// <summary>
	/// Composite ids of a plate of a member (or of an operation's member): the member id keeps its own bits (and
	/// the flag bits 0x10000000 and 0x40000000 of members made by operations), and the plate's index plus one
	/// stands in bits 16 to 27; no plate (index -1) leaves the member id alone.
	/// </summary>
	public static class LibCmdTools
	{
		private const int PlateShift = 16;
		private const int PlateMask = 0x0FFF0000;

		public static int CreateCompositeID_BeamAndPlateOfBeam(int beamId, int plateIndex)
		{
			if (plateIndex < 0)
			{
				return beamId;
			}

			if (plateIndex + 1 > PlateMask >> PlateShift)
			{
				throw new ArgumentOutOfRangeException(nameof(plateIndex));
			}

			return (beamId & ~PlateMask) | ((plateIndex + 1) << PlateShift);
		}

		public static void ExtractBeamAndPlateOfBeamID(int compositeId, out int beamId, out int plateIndex)
		{
			beamId = compositeId & ~PlateMask;
			plateIndex = ((compositeId & PlateMask) >> PlateShift) - 1;
		}
	}
}
