namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>
	/// The output a connection check writes, by which the report's code-object factory picks the formula generator of
	/// one check (047's CodeObjFactory.GetFormulasGenerator). The report sections name them as follows: Text the
	/// bolts, Html the preloaded bolts, PlateCheck the plates, CB the concrete blocks, CBFEM_CalcoNet (and CBFEM) the
	/// anchors, Bolts the anchors in compression, PinCheckHighStrength the pins, BasePlateShear the shear transfer of
	/// base plates.
	/// </summary>
	public enum ConnOutputType
	{
		Text,
		Html,
		Bolts,
		PlateCheck,
		CB,
		CBFEM,
		CBFEM_CalcoNet,
		PinCheckHighStrength,
		BasePlateShear,
	}
}
