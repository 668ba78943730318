namespace SyneLin.Connections.Data
{
	/// <summary>The kind of anchor of an anchor grid.</summary>
	public enum AnchorType
	{
		/// <summary>Straight anchor bonded over its embedded length.</summary>
		Straight,
		/// <summary>Anchor with a circular washer plate at its end.</summary>
		Circular,
		/// <summary>Anchor with a rectangular washer plate at its end.</summary>
		Rectangular,
		/// <summary>Headed stud.</summary>
		HeadedStud,
		/// <summary>Hooked (bent) anchor.</summary>
		Bended,
		/// <summary>Headed anchor bolt.</summary>
		Headed,
		/// <summary>Reinforcement bar with a hook.</summary>
		HookedRebar,
		/// <summary>Heavy hook anchor.</summary>
		HeavyHook,
		/// <summary>Straight reinforcement bar.</summary>
		ReinforcementAnchor,
		/// <summary>Reinforcement bar with a headed stud end.</summary>
		ReinforcementHeadedStud,
		/// <summary>Manufacturer's anchor with product values (general anchor).</summary>
		General,
		/// <summary>Elteza post-installed anchor HIT-Z.</summary>
		Elteza_HIT_Z,
		SquareWasher,
		SquareRectangularWasher,
		HookedRectangularWasher,
		CustomGeometry,
		CustomSquareWasher,
		ShearLug,
		DirectAnchorWelded,
		BondedAnchor,
		/// <summary>SNIP: headed anchor, anchor with a welded head plate.</summary>
		headed,
		headPlateWelded,
		/// <summary>Group names the checks use for the families above.</summary>
		StraightAnchor,
		WasherPlateOrHookAnchor,
		HeadedStudAnchor,
		// The names 010 reads them by.
		Standard = Straight,
		GeneralAnchor = General,
	}
}
