namespace PrideZa.Common.Presentation3D.ViewModels.Settings
{
	/// <summary>
	/// The rendering technology used in the view.
	/// </summary>
	public enum RendererType
	{
		/// <summary>
		/// OpenGL is value 0, so it is the default for unset fields.
		/// </summary>
		OpenGL,
		Direct3D,

		/// <summary>Direct3D under the name the steel scene preferences (089) use.</summary>
		Direct3D11 = Direct3D,

		Vulkan,
	}
}
