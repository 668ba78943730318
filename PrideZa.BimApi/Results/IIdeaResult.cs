using SyneLin.OpenModel.Result;

namespace PrideZa.BimApi.Results
{
	/// <summary>The results of an object under one load case: its sections along it, in the local system named.</summary>
	public interface IIdeaResult
	{
		ResultLocalSystemType CoordinateSystemType { get; }

		IEnumerable<IIdeaSection> Sections { get; }
	}

	/// <summary>The results at one position along an object, 0 at its start and 1 at its end, one per loading.</summary>
	public interface IIdeaSection
	{
		double Position { get; }

		IEnumerable<IIdeaSectionResult> Results { get; }
	}

	/// <summary>The result of one load case at a section.</summary>
	public interface IIdeaSectionResult
	{
		IIdeaLoadCase LoadCase { get; }

		IIdeaResultData Data { get; }
	}

	/// <summary>Result data of a section.</summary>
	public interface IIdeaResultData
	{
	}

	/// <summary>Internal forces at a section: axial force, shears, torsion and bending moments.</summary>
	public sealed class InternalForcesData : IIdeaResultData
	{
		public double N { get; set; }

		public double Qy { get; set; }

		public double Qz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }
	}
}
