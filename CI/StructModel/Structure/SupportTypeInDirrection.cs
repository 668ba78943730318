namespace CI.StructModel.Structure
{
	/// <summary>
	/// How a support or restraint acts in one direction.
	/// </summary>
	public enum SupportTypeInDirrection
	{
		/// <summary>Not restrained.</summary>
		Free,

		/// <summary>Rigidly restrained.</summary>
		Fixed,

		/// <summary>Restrained by a spring.</summary>
		Flexible,

		/// <summary>Restrained by a steel part whose stiffness follows from its geometry.</summary>
		Steel,

		/// <summary>Restrained as assumed by the design theory.</summary>
		Theoretic,

		/// <summary>Explicitly unrestrained (unlike <see cref="Free"/>, marked by the user).</summary>
		UNrestrained,
	}
}
