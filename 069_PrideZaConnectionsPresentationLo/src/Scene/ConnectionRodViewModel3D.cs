namespace PrideZa.Connections.PresentationLogic.Scene
{
    using System.Diagnostics.CodeAnalysis;
    using PrideZa.Diagnostics.Core;
    using PrideZa.SteelCommon.Presentation3D.ViewModels;

    /// <summary>
    /// Draws connection rod body planes.
    /// </summary>
    public sealed class ConnectionRodViewModel3D : SteelComponentViewModel3DBase
    {
        private string name;
        private double length;
        private double radius;
        private int slices;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionRodViewModel3D"/> class.
        /// </summary>
        /// <param name="scene">Parent scene containing this viewmodel.</param>
        /// <param name="logger">Structured logger.</param>
        /// <param name="rod">Rod scene geometry.</param>
        [SetsRequiredMembers]
        public ConnectionRodViewModel3D(
            ConnectionSceneViewModel3D scene,
            IIdeaStructuredLogger logger,
            RodSceneGeometry rod)
            : base(scene, logger)
        {
            Name = rod.Name;
            LCS = rod.Lcs;
            // Rods are always placed on the scene's default layer.
            Layer = scene.DefaultLayer;
            Length = rod.Length;
            Radius = rod.Radius;
            Slices = rod.Slices;
        }

        /// <summary>
        /// Gets or sets rod name.
        /// </summary>
        public required string Name
        {
            get => name;
            // SetProperty raises change notification only when the value differs from the stored
            // one.
            set => SetProperty(ref name, value);
        }

        /// <summary>
        /// Gets or sets rod length.
        /// </summary>
        public required double Length
        {
            get => length;
            set => SetProperty(ref length, value);
        }

        /// <summary>
        /// Gets or sets rod radius.
        /// </summary>
        public required double Radius
        {
            get => radius;
            set => SetProperty(ref radius, value);
        }

        /// <summary>
        /// Gets or sets rod body slice count.
        /// </summary>
        public required int Slices
        {
            get => slices;
            set => SetProperty(ref slices, value);
        }

        /// <inheritdoc/>
        public override string GetName()
        {
            // Returns the name copied from the rod geometry, unchanged.
            return Name;
        }
    }
}
