namespace CI.K2Solver
{
	/// <summary>
	/// The finite-element solver service of the connections (local or remote). The design dialogs (063), the
	/// report (047) and the wizard (069) hand it on to the connections they open; no code in Back end calls a
	/// member of it yet, so it declares none.
	/// </summary>
	public interface IConFemSolverService
	{
	}
}
