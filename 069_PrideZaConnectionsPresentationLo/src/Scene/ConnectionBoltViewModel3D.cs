/*
 * Bolt view model for the connection scene: it hands scene, logger and grid to BoltViewModel3D and
 * reports the color given at construction through the FixedColor override.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
#nullable enable
namespace PrideZa.Connections.PresentationLogic.Scene
{
    /// <summary>
    /// Joint-check bolt ViewModel.
    /// Can have <see cref="FixedColor" />.
    /// </summary>
    public sealed class ConnectionBoltViewModel3D : BoltViewModel3D
    {
        private readonly Color? fixedColor;

        [SetsRequiredMembers]
        public ConnectionBoltViewModel3D(ConnectionSceneViewModel3D scene, Diagnostics.Core.IIdeaStructuredLogger logger, BoltGridSceneGeometry grid, Color? fixedColor) : base(scene, logger, grid)
        {
            this.fixedColor = fixedColor;
        }

        /// <summary>
        /// This is null when no color was passed; it is set once in the constructor.
        /// </summary>
        public override Color? FixedColor => fixedColor;
    }
}
#nullable restore
