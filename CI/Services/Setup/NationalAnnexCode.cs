namespace CI.Services.Setup
{
	/// <summary>
	/// The national annex chosen for a Eurocode project.
	/// </summary>
	/// <remarks>
	/// <see cref="EN"/> is the Eurocode's own recommended values (no national annex); the others
	/// are the annexes of the named countries.
	/// </remarks>
	public enum NationalAnnexCode
	{
		EN = 0,
		AT,
		BE,
		GB,
		CZ,
		NL,
		FR,
		DE,
		PL,
		SG,
		SK,
	}
}
