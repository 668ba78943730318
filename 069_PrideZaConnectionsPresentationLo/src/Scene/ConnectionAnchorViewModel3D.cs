namespace PrideZa.Connections.PresentationLogic.Scene
{
	using System.Diagnostics.CodeAnalysis;

	using PrideZa.Diagnostics.Core;
	using PrideZa.SteelCommon.Presentation3D.ViewModels;

	/// <summary>
	/// A steel anchor in the connection scene, drawn in a fixed color when one is given.
	/// </summary>
	public sealed class ConnectionAnchorViewModel3D : AnchorViewModel3D
	{
		private readonly System.Drawing.Color? fixedColor;

		/// <summary>
		/// Lets callers use this constructor without setting required members in an object
		/// initializer.
		/// </summary>
		[SetsRequiredMembers]
		public ConnectionAnchorViewModel3D(ConnectionSceneViewModel3D scene, IIdeaStructuredLogger logger, AnchorGridSceneGeometry grid, System.Drawing.Color? fixedColor)
			: base(scene, logger, grid)
		{
			// Null means no fixed color and is passed on unchanged through FixedColor.
			this.fixedColor = fixedColor;
		}

		/// <inheritdoc/>
		public override System.Drawing.Color? FixedColor => this.fixedColor;
	}
}
