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
	}

	/// <summary>How the fasteners of a grid are placed: one unique layout or split per part.</summary>
	public enum UniqueType
	{
		NoUnique,
		Unique,
		Shear,
	}

	/// <summary>Symmetry of the rows or columns of a fastener grid about its origin.</summary>
	public enum Symmetry
	{
		NonSymmetry,
		Quater,
		Total,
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
	}

	/// <summary>Kind of cleat connection.</summary>
	public enum CleatConnectionType
	{
		Bolted,
		FinPlateWeld,
		BoltedMulti,
		FinPlateWeldMulti,
		FinPlateWeldMultiType2,
	}

	/// <summary>Kind of fastener of a connector grid.</summary>
	public enum Fastener
	{
		Bolt,
		Anchor,
		Timber,
	}

	/// <summary>What a base plate is anchored to.</summary>
	public enum ItemType
	{
		Foundation,
		ConcreteBlock,
		Member,
	}

	/// <summary>Shape of the tongue of a tongue plate.</summary>
	public enum TongueType
	{
		Standard,
		FullWidth,
		FullWidthCoped,
	}

	/// <summary>What the position of a general plate is measured from.</summary>
	public enum PlateRelatedTo
	{
		Member,
		WeldGroup,
		WeldGroupWithEdges,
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
