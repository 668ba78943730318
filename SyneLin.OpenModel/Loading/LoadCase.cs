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
		public LoadGroupType GroupType { get; set; }
		public Relation Relation { get; set; }
		public double GammaQ { get; set; }
		public double Dzeta { get; set; }
		public double GammaGInf { get; set; }
		public double GammaGSup { get; set; }
		public double Psi0 { get; set; }
		public double Psi1 { get; set; }
		public double Psi2 { get; set; }
	}

	/// <summary>A load combination.</summary>
	public class CombiInput : OpenElementId
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public CombinationType TypeOfCombination { get; set; }
		public CombinationCalculationType CalculationType { get; set; }
		public List<CombiItem> Items { get; set; } = new List<CombiItem>();
	}

	/// <summary>A load case of a combination with its factor.</summary>
	public class CombiItem : OpenElementId
	{
		public ReferenceElement LoadCase { get; set; }
		public double Coeff { get; set; }
	}

	/// <summary>A force and moment at a point (<see cref="ReferencePoint"/>, a <see cref="Geometry3D.Point3D"/>).</summary>
	public class LoadInPoint : OpenElementId
	{
		public string Name { get; set; }
		public ReferenceElement ReferencePoint { get; set; }
		public LoadCoordSystem CoordSystem { get; set; }
		public double Fx { get; set; }
		public double Fy { get; set; }
		public double Fz { get; set; }
		public double Mx { get; set; }
		public double My { get; set; }
		public double Mz { get; set; }
	}

	/// <summary>A pressure on a surface (<see cref="Region"/>, a <see cref="Geometry3D.Region3D"/>).</summary>
	public class LoadOnSurface : OpenElementId
	{
		public string Name { get; set; }
		public ReferenceElement Region { get; set; }
		public LoadCoordSystem CoordSystem { get; set; }
		public double Fx { get; set; }
		public double Fy { get; set; }
		public double Fz { get; set; }
	}

	/// <summary>The axes the components of a load are given in.</summary>
	public enum LoadCoordSystem
	{
		Global,
		Local,
	}

	/// <summary>The limit state a load combination is for.</summary>
	public enum CombinationType
	{
		Ultimate,
		Serviceability,
		Accidental,
		Seismic,
	}

	/// <summary>Whether a combination sums its load cases or takes their envelope.</summary>
	public enum CombinationCalculationType
	{
		Linear,
		Envelope,
	}

	public enum LoadCaseType
	{
		typePermanent,
		typeVariable,
		typeAccidental,
		typeDesign,
		NONE,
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
		SELF_WEIGHT,
	}

	/// <summary>Whether the load cases of a group act together or one at a time.</summary>
	public enum Relation
	{
		Standard,
		Exclusive,
		Together,
	}

	/// <summary>Kind of a load group.</summary>
	public enum LoadGroupType
	{
		Permanent,
		Variable,
		Accidental,
		Seismic,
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
