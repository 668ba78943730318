using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How the size of an operation's plate is found. Flags: the bolt-grid methods are tested bit by bit.
	/// </summary>
	[Flags]
	public enum PlateSizeMethodTypes
	{
		PlateSize = 0,
		Extendable = 1,
		ExtendBothWay = 2,
		BoltbGrid = 4,
		BoltGridAndFirstBolts = 8,
		BoltEdgeEndDistEP = 16,
		ReflectingBoltCircle = 32,
		ReflectingReinforcement = 64,
		PrecambredWebsCenterline = 128,
		// Further codes that the stored commands use (072 reads and writes them). Their values keep clear of
		// the low bits above, which are tested as flags.
		AbsoluteValue = 1 << 8,
		AutoBoltBoundaryCrossSection = 2 << 8,
		AutoBoltBoundaryGrid = 3 << 8,
		AutoConcreteBlockCylindrical = 4 << 8,
		AutoConcreteBlockRectangular = 5 << 8,
		BoltGridSetback = 6 << 8,
		CenterlineOfWeb = 7 << 8,
		CentroidDimensions = 8 << 8,
		Circle = 9 << 8,
		CircleProfile = 10 << 8,
		CircularHollowSectionProfile = 11 << 8,
		EdgeOfFlange = 12 << 8,
		EdgeOfWeb = 13 << 8,
		ExtendToAll = 14 << 8,
		ExtendToBeamFlanges = 15 << 8,
		ExtendToBolt = 16 << 8,
		ExtendToColumnWeb = 17 << 8,
		ExtremeDimensions = 18 << 8,
		FitAroundRects = 19 << 8,
		FromDimensionOfBeamFlangeCenterOfMass = 20 << 8,
		FromDimensionOfBeamWebCenterOfMass = 21 << 8,
		FromDimensionsOfBeamFlange = 22 << 8,
		FromDimensionsOfBeamProfile = 23 << 8,
		FromDimensionsOfBeamWeb = 24 << 8,
		FromDimensionsOfMemberAxes = 25 << 8,
		FromOrigin = 26 << 8,
		FullPlateDimensions = 27 << 8,
		InnerEdgeOfFlange = 28 << 8,
		Innerradius = 29 << 8,
		MemberLeftBottom = 30 << 8,
		MemberLeftTop = 31 << 8,
		MemberRightBottom = 32 << 8,
		MemberRightTop = 33 << 8,
		Origin = 34 << 8,
		OuterEdgeOfProfile = 35 << 8,
		OuterRadius = 36 << 8,
		PLATE_BEAM = 37 << 8,
		PLATE_BEAM_CENTRE = 38 << 8,
		PLATE_CLEARENCE = 39 << 8,
		PLATE_OTHER = 40 << 8,
		PLATE_PLATE = 41 << 8,
		Radius = 42 << 8,
		Rectangle = 43 << 8,
		RestOfMember = 44 << 8,
		RestOfMemberWithoutRadius = 45 << 8,
		Rotated = 46 << 8,
		SMT_USE_BOTTOM_OF_STEEL = 47 << 8,
		SMT_USE_CENTER = 48 << 8,
		SMT_USE_END_PLATE_DIMS = 49 << 8,
		SMT_USE_LEFT_RIGHT = 50 << 8,
		SMT_USE_TOP_BOTTOM = 51 << 8,
		Screening = 52 << 8,
		StiffenerAxes = 53 << 8,
		StiffenerFitted = 54 << 8,
		StiffenerOverrideFlangeWidth = 55 << 8,
		TailorParameter = 56 << 8,
		TemplateDimensions = 57 << 8,
		Width = 58 << 8,
	}

	/// <summary>How an operation joins its parts.</summary>
	public enum ConnectionType
	{
		Bolted,
		Welded,
		BoltedConnection,
		Anchored,
		Symmetrical,
		TwoSided,
		// Further codes that the stored commands use (072 reads and writes them).
		ABand,
		AddedMember,
		Anchor,
		BOLTED,
		Bolts,
		BottomSplice,
		CBand,
		Cylindrical,
		ExistingMember,
		FILLET_WELD,
		FULL_STRENGTH,
		FilletWelds,
		Group,
		InsideWeld,
		MemberPlate,
		MemberPlateBolted,
		Moment,
		NON_FULL_STRENGTH,
		NonSymmetric,
		Rectangular,
		Single,
		Stiffened,
		Symmetric,
		TopSplice,
		Unstiffened,
		Weld,
	}

	/// <summary>How the fasteners of a grid are placed: one unique layout or split per part.</summary>
	public enum UniqueType
	{
		NoUnique,
		Unique,
		Shear,
		// Further codes that the stored commands use (072 reads and writes them).
		BottomPlate,
		Member,
		NONE,
		PLATE_WELD,
		Plate,
		TopPlate,
	}

	/// <summary>Symmetry of the rows or columns of a fastener grid about its origin.</summary>
	public enum Symmetry
	{
		NonSymmetry,
		Quater,
		Total,
		// Further codes that the stored commands use (072 reads and writes them).
		ON,
		Symmetry,
	}

	/// <summary>Where an operation's part lies.</summary>
	public enum PositionCode
	{
		Top,
		Bottom,
		TopToCenter,
		BottomToCenter,
		TEE,
		PlateTopSide,
		PlateBottomSide,
		// Further codes that the stored commands use (072 reads and writes them).
		At_base,
		At_centre,
		At_top,
		BOTTOM,
		BetweenFlanges,
		BottomLeft,
		BottomRight,
		Center,
		CenterH,
		CenterV,
		Custom,
		Fill,
		LEFT_OUTER,
		Left,
		LeftCorner,
		Location_L,
		Location_LR,
		Location_N,
		Location_R,
		Lower,
		Mid,
		Middle,
		None,
		RIGHT_OUTER,
		Radial,
		Right,
		TOP,
		TopRight,
		Up,
		Upper,
	}

	/// <summary>Kind of cleat connection.</summary>
	public enum CleatConnectionType
	{
		Bolted,
		FinPlateWeld,
		BoltedMulti,
		FinPlateWeldMulti,
		FinPlateWeldMultiType2,
		// Further codes that the stored commands use (072 reads and writes them).
		Double,
		DoubleStaggered,
		Screw,
		ScrewAndWeldSSA,
		ScrewAndWeldUSA,
		Single,
		Symetric,
		Weld,
	}

	/// <summary>Kind of fastener of a connector grid.</summary>
	public enum Fastener
	{
		Bolt,
		Anchor,
		Timber,
		// Further codes that the stored commands use (072 reads and writes them).
		AddPinGrid,
		Contact,
		HoldingDownFastenerGrid,
		Normal,
		Pin,
		// The kind 010 reads for a grid that names none.
		FastenerBase,
	}

	/// <summary>What a base plate is anchored to.</summary>
	public enum ItemType
	{
		Foundation,
		ConcreteBlock,
		Member,
		// Further codes that the stored commands use (072 reads and writes them).
		Imported,
		Node,
		OPERATION,
		Operation,
		Plate,
	}

	/// <summary>Shape of the tongue of a tongue plate.</summary>
	public enum TongueType
	{
		Standard,
		FullWidth,
		FullWidthCoped,
		// Further codes that the stored commands use (072 reads and writes them).
		Down,
		Flat,
		FlatLong,
		Left,
		Middle,
		Right,
		Tee,
		TeeLong,
		Tongue,
		Up,
	}

	/// <summary>What the position of a general plate is measured from.</summary>
	public enum PlateRelatedTo
	{
		Member,
		WeldGroup,
		WeldGroupWithEdges,
		// Further codes that the stored commands use (072 reads and writes them); the general plate's writer and
		// reader name some of them differently, so the names of one code stand together.
		AddedPlate,
		CoordinateSystem,
		ConcreteBlock,
		Joint,
		MemberLCS,
		CS_LCS = CoordinateSystem,
		OnConcreteBlock = ConcreteBlock,
		OnPlate = AddedPlate,
		Plate = AddedPlate,
		ToCoordinate = CoordinateSystem,
		ToJoint = Joint,
		ToMember = Member,
		ToMemberLCS = MemberLCS,
	}

	/// <summary>Shape of an operation's plate.</summary>
	public enum PlateShapeCode
	{
		Rectangular,
		Elliptical,
		Polygon,
		RoundedCornersOnTwoOppositeSides,
		ContinuousStiffenerType,
		StripOnlyMeso,
		StripOnlyAtso,
		HeadedStud,
		// Further codes that the stored commands use (072 reads and writes them).
		C1,
		C2,
		Circle,
		Ellipse,
		FULL,
		Hexagon,
		M1,
		PARTIAL_DOG_BONE_RHS,
		PARTIAL_TRAPEZIUM,
		PolygonI,
		PolygonL,
		PolygonOutline,
		PolygonU,
		RadiusLike,
		Rect,
		Rectangle,
		RegularPolygon,
		RightTriangle,
		Round,
		RoundedRectangle,
		SortOfPoint,
		T3,
		TAPERED,
		TapperCut,
		TapperLinear,
		ThreePointChamfer,
		Trapezoid,
		Triangle,
		TriangleCenterBottom,
		Triangular,
		TwoStraightEdges,
	}

	/// <summary>Shape of an opening; the number is the shape's code.</summary>
	public enum ShapeCode1
	{
		TriangleEqualilateral_1 = 1,
		Circle_8 = 8,
		Wheel_20 = 20,
		Rectangle_21 = 21,
		RectangleIntact_22 = 22,
		Hexagon_32 = 32,
	}

	/// <summary>Side of a plate a part is placed on.</summary>
	public enum PlateSideCode
	{
		Left,
		Right,
		Top,
		Bottom,
		Start,
		End,
		Front,
		Back,
		Both,
		Middle,
		Line,
		Rectangular,
		PlateSideWeb,
		PlateSideUpperFlange,
		PlateSideBottomFlange,
		PlateSideBoth,

		// The same sides under the names the member and fastener commands store.
		LEFT = Left,
		RIGHT = Right,
		TOP = Top,
		BOTTOM = Bottom,
		START = Start,
		END = End,
		FRONT = Front,
		BACK = Back,
	}

	/// <summary>
	/// Offsets of a block beyond the plate it is made for, on each side of the plate's LCS.
	/// </summary>
	public class Offset
	{
		public double Left { get; set; }

		public double Right { get; set; }

		public double Top { get; set; }

		public double Bottom { get; set; }

		/// <summary>
		/// Offsets from up to four values in the order left, right, top, bottom: one value applies to every side,
		/// two give left and right then top and bottom, three leave the bottom equal to the top. None give zeros.
		/// </summary>
		public static Offset FromValues(System.Collections.Generic.IList<double> values)
		{
			var offset = new Offset();
			switch (values.Count)
			{
				case 0:
					break;
				case 1:
					offset.Left = offset.Right = offset.Top = offset.Bottom = values[0];
					break;
				case 2:
					offset.Left = offset.Right = values[0];
					offset.Top = offset.Bottom = values[1];
					break;
				default:
					offset.Left = values[0];
					offset.Right = values[1];
					offset.Top = values[2];
					offset.Bottom = values.Count > 3 ? values[3] : values[2];
					break;
			}

			return offset;
		}
	}
}
