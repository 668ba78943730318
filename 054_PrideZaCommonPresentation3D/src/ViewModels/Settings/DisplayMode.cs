namespace PrideZa.Common.Presentation3D.ViewModels.Settings
{
	/// <summary>
	/// The display mode for meshing.
	/// </summary>
	public enum DisplayMode : byte
	{
		/// <summary>
		/// Shows only the wireframe mesh.
		/// </summary>
		Wireframe = 0,

		/// <summary>
		/// Shows only the shaded mesh.
		/// </summary>
		Shaded,

		/// <summary>
		/// Shows the shaded and wireframe mesh.
		/// </summary>
		Rendered,

		/// <summary>
		/// Shows the shaded mesh with flat colors.
		/// </summary>
		Flat,

		/// <summary>
		/// Shows the hidden line mesh (renerer doesn't support it yet - use Wireframe).
		/// </summary>
		HiddenLines,

		/// <summary>
		/// Shows the entities shaded in their own colours.
		/// </summary>
		EntityColor,

		/// <summary>
		/// Shows the entities shaded in the colours of their results.
		/// </summary>
		ResultColor
	}
}
