namespace SyneLin.OpenModel.Material
{
	// Kinds that the material families use. The source-model converters cast them to the data
	// model's enums of the same meaning, so the order of the values is part of the contract.

	public enum SteelDiagramType
	{
		Bilinear,
		Nonlinear,
	}

	public enum ConcDiagramType
	{
		Bilinear,
		ParabolaRectangle,
		Nonlinear,
	}

	public enum ConcAggregateType
	{
		Quartzite,
		Limestone,
		Sandstone,
		Basalt,
	}

	public enum ConcCementClass
	{
		S,
		N,
		R,
	}

	public enum ReinfBarSurface
	{
		Smooth,
		Ribbed,
	}

	public enum ReinfClass
	{
		A,
		B,
		C,
	}

	public enum ReinfFabrication
	{
		HotRolled,
		ColdWorked,
	}

	public enum ReinfType
	{
		Bars,
		Wires,
		Mesh,
	}

	public enum ReinfDiagramType
	{
		BilinearWithInclinedTopBranch,
		BilinearWithHorizontalTopBranch,
		UserDefined,
	}

	public enum PrestressSteelType
	{
		Wire,
		Strand,
		Bar,
	}

	public enum ProductionType
	{
		ColdDrawn,
		QuenchedAndTempered,
		HotRolled,
	}

	public enum SurfaceCharacteristicType
	{
		Plain,
		Indented,
		Ribbed,
	}
}
