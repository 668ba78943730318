using SyneLin.OpenModel.Loading;

namespace PrideZa.BimApi
{
	/// <summary>A group of load cases and the factors their combinations take.</summary>
	public interface IIdeaLoadGroup : IIdeaPersistentObject
	{
		Relation Relation { get; }

		LoadGroupType GroupType { get; }

		double GammaQ { get; }

		double Dzeta { get; }

		double GammaGInf { get; }

		double GammaGSup { get; }

		double Psi0 { get; }

		double Psi1 { get; }

		double Psi2 { get; }
	}

	/// <summary>A load case of a load group.</summary>
	public interface IIdeaLoadCase : IIdeaPersistentObject
	{
		LoadCaseType LoadType { get; }

		LoadCaseSubType Type { get; }

		VariableType Variable { get; }

		IIdeaLoadGroup LoadGroup { get; }

		string Description { get; }
	}

	/// <summary>A combination of load cases, each with its factor.</summary>
	public interface IIdeaCombiInput : IIdeaPersistentObject
	{
		List<IIdeaCombiItem> CombiItems { get; }

		string Description { get; }
	}

	/// <summary>A load case of a combination with its factor.</summary>
	public interface IIdeaCombiItem
	{
		IIdeaLoadCase LoadCase { get; }

		double Coeff { get; }
	}
}
