using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core.Extensions;

public static class EntityExtensions
{
	/// <summary>
	/// The view model an entity of the scene draws: the one a product entity carries, else one stored in its
	/// entity data; null for an entity that draws none.
	/// </summary>
	public static ViewModel3DBase? GetViewModel(this Entity entity) =>
		(entity as IIdeaEntity)?.ViewModel ?? entity.EntityData as ViewModel3DBase;
}
