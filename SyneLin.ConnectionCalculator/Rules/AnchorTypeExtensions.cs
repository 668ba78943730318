using SyneLin.Connections.Data;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>The anchor families the checks treat alike.</summary>
	public static class AnchorTypeExtensions
	{
		/// <summary>Straight bonded anchors (the bond along the shank carries the tension).</summary>
		public static bool IsStraightAnchor(this AnchorType type)
		{
			return type is AnchorType.Straight or AnchorType.StraightAnchor;
		}

		/// <summary>Anchors held by a washer plate or a hook at their end.</summary>
		public static bool IsWasherPlateOrHookAnchor(this AnchorType type)
		{
			return type is AnchorType.Circular or AnchorType.Rectangular or AnchorType.SquareWasher or AnchorType.SquareRectangularWasher
				or AnchorType.HookedRectangularWasher or AnchorType.CustomSquareWasher or AnchorType.CustomGeometry
				or AnchorType.Bended or AnchorType.HeavyHook or AnchorType.Headed or AnchorType.headed or AnchorType.headPlateWelded
				or AnchorType.WasherPlateOrHookAnchor;
		}

		/// <summary>Anchors whose end is a hook.</summary>
		public static bool IsHookAnchor(this AnchorType type)
		{
			return type is AnchorType.Bended or AnchorType.HeavyHook or AnchorType.HookedRectangularWasher or AnchorType.HookedRebar;
		}

		public static bool IsHeadedStudAnchor(this AnchorType type)
		{
			return type is AnchorType.HeadedStud or AnchorType.HeadedStudAnchor;
		}

		/// <summary>Reinforcement bars used as anchors.</summary>
		public static bool IsReinforcementAnchor(this AnchorType type)
		{
			return type is AnchorType.ReinforcementAnchor or AnchorType.HookedRebar or AnchorType.ReinforcementHeadedStud;
		}

		/// <summary>Manufacturer's anchors checked with their product values.</summary>
		public static bool IsGeneralAnchor(this AnchorType type)
		{
			return type == AnchorType.General;
		}

		public static bool IsEltezaAnchor(this AnchorType type)
		{
			return type == AnchorType.Elteza_HIT_Z;
		}

		/// <summary>Washer plates with a rectangular (or square) shape.</summary>
		public static bool IsRectangularWasherPlateAnchor(this AnchorType type)
		{
			return type is AnchorType.Rectangular or AnchorType.SquareWasher or AnchorType.SquareRectangularWasher
				or AnchorType.HookedRectangularWasher or AnchorType.CustomSquareWasher;
		}

		/// <summary>Round bearing heads: circular washer plates, headed anchors and headed studs.</summary>
		public static bool IsCircularWasherPlateOrHeadedStudAnchor(this AnchorType type)
		{
			return type is AnchorType.Circular or AnchorType.Headed or AnchorType.headed or AnchorType.CustomGeometry || type.IsHeadedStudAnchor() || type == AnchorType.ReinforcementHeadedStud;
		}

		/// <summary>Anchors cast into the concrete (every kind but post-installed bonded and manufacturer's anchors).</summary>
		public static bool IsCastInAnchor(this AnchorType type)
		{
			return !(type is AnchorType.BondedAnchor or AnchorType.General or AnchorType.Elteza_HIT_Z or AnchorType.DirectAnchorWelded or AnchorType.ShearLug);
		}
	}
}
