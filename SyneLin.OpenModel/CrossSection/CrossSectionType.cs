namespace SyneLin.OpenModel.CrossSection
{
	/// <summary>
	/// Shape of a parametric cross-section; <see cref="CrossSectionFactory"/> names the parameters
	/// each shape takes.
	/// </summary>
	public enum CrossSectionType
	{
		/// <summary>A section taken from the library by the name in its "UniqueName" parameter.</summary>
		UniqueName,

		// Rolled steel
		I,
		U,
		L,
		T,
		RHS,
		CHS,
		RECT_STEEL,
		SimpleBar,

		// Welded and composed steel
		WeldedI,
		WeldedAsymI,
		WeldedT,
		BoxFlange,
		BoxWeb,
		I_Box_delta,
		BoxTriangle,
		Box2I,
		C_Box_2U,
		Box2L,
		Box4L,
		I_Composed_2In,
		DoubleUClosed,
		DoubleUOpen,
		DoubleLInward,
		DoubleLOutward,

		// Cold-formed steel
		ColdFormedC,
		ColdFormedCp,
		ColdFormedDoubleC,
		ColdFormedDoubleCp,
		ColdFormedU,
		ColdFormedZ,
		ColdFormedZed,
		ColdFormedSigma,
		ColdFormedL,
		ColdFormedLgen,
		ColdFormedOmega,
		ColdFormedRegularPolygon,
		ColdFormedRHS,

		// General and concrete shapes
		Rect,
		Circle,
		HollowCircle,
		HollowRect,
		RECT_CONCRETE,
		OvoidalLight,
		Castle,
		ConcreteI,
		ConcreteL,
		ConcreteT,
		ConcreteTInverted,
		ConcreteU,
		Trapezoid,
	}
}
