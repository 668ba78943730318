namespace CI.StructModel.Structure
{
	/// <summary>A 1D element whose cross-section changes along its length.</summary>
	public interface ITaperedElement : IElement1D
	{
	}
}
