using System;
using CI.StructModel.Libraries.CrossSection;

namespace SyneLin.Connections.Model
{
	/// <summary>What a member is, read from its cross-section and its position on the reference line.</summary>
	public static class ConnectedBeamExtensions
	{
		private const double PositionTolerance = 1e-10;

		/// <summary>The member passes through the connection: the connection point lies inside its reference line, not at an end.</summary>
		public static bool IsContinuous(this IConnectedBeam beam)
		{
			ArgumentNullException.ThrowIfNull(beam);
			return beam.PositionOnRefLine > PositionTolerance && beam.PositionOnRefLine < 1.0 - PositionTolerance;
		}

		/// <summary>A rod: a member of a solid round bar.</summary>
		public static bool IsRod(this IConnectedBeam beam)
		{
			return TypeOf(beam) == CrossSectionType.RoundBar;
		}

		/// <summary>A tube: a circular or rectangular hollow section.</summary>
		public static bool IsTube(this IConnectedBeam beam)
		{
			return TypeOf(beam) is CrossSectionType.RoundTube or CrossSectionType.SquareTube;
		}

		/// <summary>A hollow section: a tube or a welded box.</summary>
		public static bool IsHollowSection(this IConnectedBeam beam)
		{
			return beam.IsTube() || TypeOf(beam) is CrossSectionType.BoxFlange or CrossSectionType.BoxWeb or CrossSectionType.BoxDelta or CrossSectionType.BoxTriangle;
		}

		/// <summary>A timber member.</summary>
		public static bool IsTimberSection(this IConnectedBeam beam)
		{
			return TypeOf(beam) == CrossSectionType.TimberRectangle;
		}

		private static CrossSectionType? TypeOf(IConnectedBeam beam)
		{
			ArgumentNullException.ThrowIfNull(beam);
			return beam.CrossSection?.CrossSectionType;
		}
	}
}
