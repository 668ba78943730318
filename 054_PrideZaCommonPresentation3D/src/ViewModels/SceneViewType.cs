namespace PrideZa.Common.Presentation3D.ViewModels
{
	/// <summary>
	/// Toolbars apply this display mode through ISceneToolbarTarget.SetViewType.
	/// </summary>
	public enum SceneViewType
	{
		Solid,
		Transparent,
		Wireframe,
	}
}
