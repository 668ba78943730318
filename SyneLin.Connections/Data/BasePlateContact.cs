namespace SyneLin.Connections.Data
{
	/// <summary>How a base plate bears on the concrete block.</summary>
	public enum BasePlateContactType
	{
		/// <summary>Grout or mortar layer under the plate.</summary>
		Mortar,
		Grout,
		GroutLayer,
		NonShrinkMortar,
		ContactWithMortarOrGrout,
		/// <summary>The plate stands on the anchors' nuts above the concrete (stand-off).</summary>
		Standoff,
		Nut,
		Nuts,
		/// <summary>Gap under the plate; the anchors carry everything.</summary>
		gap,
		GapBothSides,
		/// <summary>Steel shims under the plate.</summary>
		Shim,
		ContactWithSteel,
		/// <summary>Contact with a lever arm of the anchors (CHN).</summary>
		ContactWithLeverArm,
		/// <summary>Anchors fixed directly in the base plate (SNIP).</summary>
		basePlateAnchor,
	}

	/// <summary>The contact families the checks treat alike.</summary>
	public static class BasePlateContactTypeExtensions
	{
		/// <summary>True when the plate does not bear on the concrete (stand-off on nuts or a gap).</summary>
		public static bool IsBasePlateContactGap(this BasePlateContactType type)
		{
			return type is BasePlateContactType.Standoff or BasePlateContactType.Nut or BasePlateContactType.Nuts
				or BasePlateContactType.gap or BasePlateContactType.GapBothSides;
		}

		/// <summary>True for a mortar or grout layer with a positive thickness.</summary>
		public static bool IsMortarContactTypeWithNonZeroGrout(this BasePlateContactType type, double groutThickness)
		{
			return type is BasePlateContactType.Mortar or BasePlateContactType.Grout or BasePlateContactType.GroutLayer
				or BasePlateContactType.NonShrinkMortar or BasePlateContactType.ContactWithMortarOrGrout
				&& groutThickness > 0.0;
		}
	}

	/// <summary>The layer between a base plate and the concrete.</summary>
	public interface IBasePlateContact
	{
		BasePlateContactType Type { get; }

		/// <summary>Thickness of the layer (grout, mortar) or of the gap (stand-off).</summary>
		double Thickness { get; }
	}

	/// <summary>The layer between a base plate and the concrete.</summary>
	public class BasePlateContact : IBasePlateContact
	{
		public BasePlateContact()
		{
		}

		public BasePlateContact(BasePlateContactType type, double thickness)
		{
			Type = type;
			Thickness = thickness;
		}

		public BasePlateContactType Type { get; set; }

		public double Thickness { get; set; }
	}
}
