using System.Collections.Generic;
using CI.DataModel;

namespace CI.StructModel.Loading
{
	/// <summary>
	/// A load group: load cases that act together or exclusively, with their combination factors.
	/// </summary>
	public interface ILoadGroup : IModelItem
	{
		/// <summary>The kind of the loads of the group.</summary>
		LoadGroupType GroupType { get; set; }

		/// <summary>How the load cases of the group combine.</summary>
		LoadGroupRelation Relation { get; set; }

		/// <summary>Partial safety factor of the group.</summary>
		double GammaQ { get; set; }

		/// <summary>Combination factors ψ0, ψ1 and ψ2.</summary>
		double Psi0 { get; set; }

		double Psi1 { get; set; }

		double Psi2 { get; set; }
	}

	/// <summary>
	/// A load case: loads that act together, of one group.
	/// </summary>
	public interface ILoadCase : IModelItem
	{
		/// <summary>Description.</summary>
		string Description { get; set; }

		/// <summary>The group of the load case.</summary>
		ILoadGroup LoadGroup { get; set; }

		/// <summary>The kind of the load case.</summary>
		LoadCaseType LoadType { get; set; }

		/// <summary>The sub-kind of the load case.</summary>
		LoadCaseSubType Type { get; set; }

		/// <summary>How the loads of the case vary.</summary>
		VariableType Variable { get; set; }
	}

	/// <summary>
	/// A combination of load cases with coefficients.
	/// </summary>
	public interface ICombiInput : IModelItem
	{
		/// <summary>Description.</summary>
		string Description { get; set; }

		/// <summary>The limit state the combination is for.</summary>
		CombinationType TypeOfCombination { get; set; }

		/// <summary>How the combination is evaluated.</summary>
		CombinationCalculationType CalculationType { get; set; }

		/// <summary>The load cases with their coefficients.</summary>
		IList<ICombiItem> Items { get; }
	}

	/// <summary>
	/// A load case of a combination with its coefficient.
	/// </summary>
	public interface ICombiItem
	{
		/// <summary>The load case.</summary>
		ILoadCase LoadCase { get; set; }

		/// <summary>Its coefficient.</summary>
		double Coeff { get; set; }
	}

	/// <summary>A load group.</summary>
	public class LoadGroupItem : ModelItem, ILoadGroup
	{
		/// <inheritdoc/>
		public LoadGroupType GroupType { get; set; }

		/// <inheritdoc/>
		public LoadGroupRelation Relation { get; set; }

		/// <inheritdoc/>
		public double GammaQ { get; set; } = 1.0;

		/// <inheritdoc/>
		public double Psi0 { get; set; } = 1.0;

		/// <inheritdoc/>
		public double Psi1 { get; set; } = 1.0;

		/// <inheritdoc/>
		public double Psi2 { get; set; } = 1.0;
	}

	/// <summary>A load case.</summary>
	public class LoadCaseItem : ModelItem, ILoadCase
	{
		/// <inheritdoc/>
		public string Description { get; set; }

		/// <inheritdoc/>
		public ILoadGroup LoadGroup { get; set; }

		/// <inheritdoc/>
		public LoadCaseType LoadType { get; set; }

		/// <inheritdoc/>
		public LoadCaseSubType Type { get; set; }

		/// <inheritdoc/>
		public VariableType Variable { get; set; }
	}

	/// <summary>A combination of load cases.</summary>
	public class CombiInput : ModelItem, ICombiInput
	{
		/// <inheritdoc/>
		public string Description { get; set; }

		/// <inheritdoc/>
		public CombinationType TypeOfCombination { get; set; }

		/// <inheritdoc/>
		public CombinationCalculationType CalculationType { get; set; }

		/// <inheritdoc/>
		public IList<ICombiItem> Items { get; } = new List<ICombiItem>();
	}

	/// <summary>A load case of a combination with its coefficient.</summary>
	public class CombiItem : ICombiItem
	{
		/// <inheritdoc/>
		public ILoadCase LoadCase { get; set; }

		/// <inheritdoc/>
		public double Coeff { get; set; } = 1.0;
	}

	/// <summary>The kinds of load groups.</summary>
	public enum LoadGroupType
	{
		Permanent,
		Variable,
		Accidental,
		Seismic,
	}

	/// <summary>How the load cases of a group combine.</summary>
	public enum LoadGroupRelation
	{
		Standard,
		Exclusive,
		Together,
	}

	/// <summary>The kinds of load cases.</summary>
	public enum LoadCaseType
	{
		Permanent,
		Variable,
		Accidental,
		Nonlinear,
	}

	/// <summary>The sub-kinds of load cases.</summary>
	public enum LoadCaseSubType
	{
		PermanentStandard,
		PermanentPrestress,
		VariableStatic,
		VariableDynamic,
	}

	/// <summary>How the loads of a load case vary.</summary>
	public enum VariableType
	{
		Free,
		Point,
		Trapez,
		StepVar,
		Grid,
	}

	/// <summary>The limit states of combinations.</summary>
	public enum CombinationType
	{
		Ultimate,
		Serviceability,
		Accidental,
		Seismic,
	}

	/// <summary>How a combination is evaluated.</summary>
	public enum CombinationCalculationType
	{
		/// <summary>The load cases are added with their coefficients.</summary>
		Linear,

		/// <summary>The envelope of the load cases.</summary>
		Envelope,
	}

	/// <summary>The coordinate system a load is given in.</summary>
	public enum LoadDirection
	{
		/// <summary>The global system.</summary>
		GCS,

		/// <summary>The local system of the loaded item.</summary>
		LCS,
	}
}
