using devDept.Geometry;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core.Entities;

/// <summary>
/// A scene entity drawn for a view model, placed by <see cref="Transformation"/>: the renderers set it from the
/// view model's LCS and the entity's relative LCS and scale.
/// </summary>
public interface IIdeaEntity
{
	ViewModel3DBase ViewModel { get; }

	Transformation Transformation { get; set; }
}
