namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// The drawing options of a structural-member scene (the member application). Plates and labels drawn with it
	/// go to the member layers and get no region walls.
	/// </summary>
	public interface IStructMemberPresenterSetup : IConnectionPresenterSetup
	{
	}
}
