using System.Collections.Generic;

namespace GALVENO.Results.ResultsFile.SolverK2
{
	/// <summary>The internal forces of a results file, per 1D element id.</summary>
	public sealed class InternalForcesReadResult
	{
		public Dictionary<int, ElementInternalForces> Elements { get; } = new Dictionary<int, ElementInternalForces>();
	}

	/// <summary>The internal forces along one 1D element, per load case id.</summary>
	public sealed class ElementInternalForces
	{
		public Dictionary<int, LoadCaseInternalForces> LoadCases { get; } = new Dictionary<int, LoadCaseInternalForces>();
	}

	/// <summary>The sections of an element under one load case, in the order the solver wrote them.</summary>
	public sealed class LoadCaseInternalForces
	{
		public List<SectionInternalForces> Sections { get; } = new List<SectionInternalForces>();
	}

	/// <summary>The internal forces at one position along an element, 0 at its start and 1 at its end.</summary>
	public sealed class SectionInternalForces
	{
		public double RelativePosition { get; set; }
		public float N { get; set; }
		public float Vy { get; set; }
		public float Vz { get; set; }
		public float Mx { get; set; }
		public float My { get; set; }
		public float Mz { get; set; }
	}
}
