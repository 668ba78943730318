namespace CI.StructModel.Structure
{
	/// <summary>The drawing setup a structure's storage holds; presenters look it up by its container.</summary>
	public interface IDrawSetup
	{
	}
}
