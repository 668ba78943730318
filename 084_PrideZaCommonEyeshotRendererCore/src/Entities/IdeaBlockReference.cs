using devDept.Eyeshot.Entities;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core.Entities;

/// <summary>
/// A reference to a shared block, drawn for a view model. <see cref="OriginalKey"/> is the key the block was
/// requested with from the block manager; <see cref="BlockReference.BlockName"/> the name the block got in the
/// scene.
/// </summary>
public class IdeaBlockReference : BlockReference, IIdeaEntity
{
	public IdeaBlockReference(string originalKey, ViewModel3DBase viewModel, string blockName)
		: base(blockName)
	{
		OriginalKey = originalKey;
		ViewModel = viewModel;
		EntityData = viewModel;
	}

	public string OriginalKey { get; }

	public ViewModel3DBase ViewModel { get; }
}
