using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using System.Numerics;

namespace PrideZa.ModelCoordinator.Renderer
{
    /// <summary>
    /// Describes marks of nodes.
    /// </summary>
    internal static class NodeCrosses
    {
        /// <summary>
        /// One key is shared by all node crosses, because the colour is passed separately from the
        /// mesh. The size here must match the size used in Describe.
        /// </summary>
        private static readonly MeshKey Key = Meshes.CrossKey(0.08f);

        /// <summary>
        /// Describes the mark as a part of the description.
        /// </summary>
        /// <param name="description">The description the mark belongs to.</param>
        /// <param name="id">Identifier of the part being described.</param>
        /// <param name="context">Wrapper for material and line.</param>
        /// <param name="viewModel">Model with show and selected.</param>
        /// <param name="palette">Colours.</param>
        /// <param name="categories">Categories the mesh belongs to.</param>
        /// <param name="wanted">The part is visible.</param>
        public static void Describe(Description description, int id, AdapterContext context,
            ViewModel3DBase viewModel, PaletteSettingViewModel palette, CategoryMask categories, bool wanted)
        {
            // Selection takes precedence over highlight, and the style colour is used only when
            // neither is set.
            System.Drawing.Color color = viewModel.IsSelected ? palette.Selection :
                viewModel.IsHighlighted ? palette.Highlight : NodeCrossStyle.Color;

            description.Part(id, Key, () => Meshes.Cross(0.08f), CoordinateSystem.Default, ColorVectors.Of(color), categories,
                context.Line(2), SizeOnScreen.Default, true, wanted);
        }
    }
}
