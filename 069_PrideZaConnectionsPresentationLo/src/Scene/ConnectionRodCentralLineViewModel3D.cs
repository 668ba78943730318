namespace PrideZa.Connections.PresentationLogic.Scene
{
    using System.Drawing;
    using PrideZa.Diagnostics.Core;
    using PrideZa.SteelCommon.Presentation3D.ViewModels;

    /// <summary>
    /// Draws connection rod central lines as member lines.
    /// </summary>
    public sealed class ConnectionRodCentralLineViewModel3D : MemberLineViewModel3D
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionRodCentralLineViewModel3D"/> class.
        /// </summary>
        /// <param name="scene">Parent scene containing this viewmodel.</param>
        /// <param name="logger">Structured logger.</param>
        public ConnectionRodCentralLineViewModel3D(ConnectionSceneViewModel3D scene, IIdeaStructuredLogger logger)
            : base(scene, logger)
        {
            // Marks this member line as a rod line for the base member line view model.
            IsRod = true;
        }

        /// <inheritdoc/>
        public override Color? AxisColor => null;

        /// <inheritdoc/>
        public override float LineWeight => 2f;
    }
}
