/*
 * Describes one analytical node: it reads the node's root, the label settings and the palette
 * through the description. It then adds a cross marker through NodeCrosses in the Analytical
 * category and a name label 0.05 above the node.
 */
namespace PrideZa.ModelCoordinator.Renderer;

using Common.Presentation3D.ViewModels;
using Common.Renderer.Adapter;
using Geometry;
using Presentation3D.ViewModels;

// Analytical node: a cross marker and a name label.
internal static class AnalyticalNodes
{
	// The name label sits slightly above the node.
	private static readonly Point3D NamePlace = new(0, 0, 0.05);

	private const int CrossPart = 0;
	private const int NameLabel = 0;
	private const int NamePriority = 1;

	public static void Describe(
		Description description,
		AdapterContext context,
		ViewModel3DBase node,
		string name,
		SceneSettingsViewModel labelSettings,
		bool nodesShown)
	{
		description.Reads(node.Root);
		var settings = description.Reads(labelSettings);
		var palette = description.Reads(context.Presentation.PaletteSettings);

		NodeCrosses.Describe(description, CrossPart, context, node, palette, SceneCategories.Analytical, nodesShown);

		// The label shows only when node labels are on, the node is not hidden and its layer is
		// visible; nodesShown plays no part here.
		description.Label(
			NameLabel, name,
			SceneLabels.Node,
			sharedText: false,
			NamePlace, SceneLabels.NodeStyle,
			SceneCategories.Analytical,
			visible: settings.NodeLabelsVisible && !node.IsHidden && node.Layer.Visible,
			priority: NamePriority);
	}
}
