namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The finite-element side of a connection item, which the report's check pictures are drawn for. The
	/// pictures read the analysis model and results through their own arguments; this is passed on with them.
	/// </summary>
	public interface IConItemFEM
	{
	}

	/// <summary>
	/// How the welds of a connection item are presented in its pictures, passed on with the check pictures.
	/// </summary>
	public interface IConItemWeldPresentation
	{
	}
}
