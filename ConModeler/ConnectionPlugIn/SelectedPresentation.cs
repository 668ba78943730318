namespace PrideZa.ConnectionBasicTypes
{
	// Declared in ConModeler, under the namespace its callers import, because ConModeler's drawing setup
	// carries it and PrideZa.ConnectionBasicTypes (088) already references ConModeler.

	/// <summary>
	/// What a result picture presents. The 2D result presentations lie between <see cref="NoObjects"/>
	/// and <see cref="BEAM_RESULTANTS"/> (the report gives those a legend).
	/// </summary>
	public enum eSelectedPresentation
	{
		/// <summary>Nothing but the model.</summary>
		NoObjects,

		/// <summary>The results on the model (stresses, strains).</summary>
		ModelResults,

		/// <summary>The fire check of each part.</summary>
		FireCheck,

		/// <summary>The fatigue check of each part.</summary>
		FatigueCheck,

		/// <summary>The internal forces of the members.</summary>
		BEAM_RESULTANTS,
	}
}
