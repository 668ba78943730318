namespace SyneLin.OpenModel.Loading
{
	/// <summary>A load case of a load group with the loads it holds.</summary>
	public class LoadCase : OpenElementId
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public LoadCaseType LoadType { get; set; }
		public LoadCaseSubType Type { get; set; }
		public VariableType Variable { get; set; }
		public ReferenceElement LoadGroup { get; set; }
		public List<ReferenceElement> LoadsInPoint { get; set; } = new List<ReferenceElement>();
		public List<ReferenceElement> LoadsOnSurface { get; set; } = new List<ReferenceElement>();
	}

	/// <summary>A group of load cases.</summary>
	public class LoadGroup : OpenElementId
	{
		public string Name { get; set; }
	}

	/// <summary>A load combination.</summary>
	public class CombiInput : OpenElementId
	{
		public string Name { get; set; }
	}

	/// <summary>A load at a point.</summary>
	public class LoadInPoint : OpenElementId
	{
		public string Name { get; set; }
	}

	/// <summary>A load on a surface.</summary>
	public class LoadOnSurface : OpenElementId
	{
		public string Name { get; set; }
	}

	public enum LoadCaseType
	{
		typePermanent,
		typeVariable,
		typeAccidental,
		typeDesign,
	}

	public enum LoadCaseSubType
	{
		None,
		Permanent,
		Temporary,
		Transient,
		Equivalent,
		ASIT,
		SEIS,
		TemperatureAlpha,
		TemperatureConstant,
		TemperatureGradientY,
		TemperatureGradientZ,
		subtypePermanentSelfWeight,
		subtypePermanentStatic,
		subtypePermanentPrestress,
		subtypeVariableOther,
		subtypeVariableGroundWater,
	}

	public enum VariableType
	{
		Uniform,
		Trapezoidal,
		Triangular,
		Rectangular,
		variableTypeSeismic,
	}
}
