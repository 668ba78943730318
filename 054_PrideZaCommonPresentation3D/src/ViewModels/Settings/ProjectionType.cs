namespace PrideZa.Common.Presentation3D.ViewModels.Settings
{
	/// <summary>
	/// The camera projection mode of renderer.
	/// </summary>
	public enum ProjectionType
	{
		/// <summary>
		/// Orthographic is value 0, so it is the default for unset fields.
		/// </summary>
		Orthographic,
		Perspective,

		/// <summary>The orthographic projection under the name the connection report pictures (113) use.</summary>
		Parallel = Orthographic,
	}
}
