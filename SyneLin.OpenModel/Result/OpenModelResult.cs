namespace SyneLin.OpenModel.Result
{
	/// <summary>Results that belong to an open model: the internal forces along its members, per load case.</summary>
	public class OpenModelResult
	{
		public List<ResultOnMembers> ResultOnMembers { get; set; } = new List<ResultOnMembers>();
	}

	/// <summary>The results of the members of a model, in one local system.</summary>
	public class ResultOnMembers
	{
		public ResultLocalSystemType LocalSystemType { get; set; }
		public List<ResultOnMember> Members { get; set; } = new List<ResultOnMember>();
	}

	/// <summary>The results along one member or element of the model.</summary>
	public class ResultOnMember
	{
		/// <summary>The member or element, by its id and kind.</summary>
		public ResultMember Member { get; set; }
		public List<ResultOnSection> Results { get; set; } = new List<ResultOnSection>();
	}

	/// <summary>A member or element of the model the results belong to.</summary>
	public class ResultMember
	{
		public int Id { get; set; }
		public MemberType MemberType { get; set; }
	}

	/// <summary>The results at one position along a member, 0 at its start and 1 at its end.</summary>
	public class ResultOnSection
	{
		public double AbsoluteRelative { get; set; }
		public List<ResultOfInternalForces> Results { get; set; } = new List<ResultOfInternalForces>();
	}

	/// <summary>The internal forces under one load case.</summary>
	public class ResultOfInternalForces
	{
		public ResultOfLoading Loading { get; set; }
		public double N { get; set; }
		public double Qy { get; set; }
		public double Qz { get; set; }
		public double Mx { get; set; }
		public double My { get; set; }
		public double Mz { get; set; }
	}

	/// <summary>The load case or combination a result is for, by its id.</summary>
	public class ResultOfLoading
	{
		public int Id { get; set; }
		public LoadingType LoadingType { get; set; }
	}

	public enum LoadingType
	{
		LoadCase,
		Combination,
	}

	public enum MemberType
	{
		Member1D,
		Element1D,
	}

	/// <summary>The coordinate system results are given in: the member's local one or the section's principal one.</summary>
	public enum ResultLocalSystemType
	{
		Local,
		Principle,
		LCS = Local,
	}
}
