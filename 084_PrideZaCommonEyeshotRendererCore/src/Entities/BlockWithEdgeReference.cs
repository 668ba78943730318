using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core.Entities;

/// <summary>
/// A block reference whose block draws faces and edges: the faces take the reference's colour, the edges
/// <see cref="EdgeColor"/>.
/// </summary>
public class BlockWithEdgeReference : IdeaBlockReference
{
	public BlockWithEdgeReference(string originalKey, ViewModel3DBase viewModel, string blockName)
		: base(originalKey, viewModel, blockName)
	{
	}

	public Color EdgeColor { get; set; } = Color.Black;

	/// <summary>Edges drawn in their plain colour, not shaded by the scene's lights.</summary>
	public bool UnlitEdges { get; set; }

	public float EdgeLineWeight { get; set; } = 1;
}
