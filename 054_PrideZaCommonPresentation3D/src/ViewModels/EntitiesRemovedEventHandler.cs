/*
 * Signature for the scene's EntitiesRemoved event, passing the scene and the removed view models.
 */
using System.Collections.Generic;

namespace PrideZa.Common.Presentation3D.ViewModels
{
	public delegate void EntitiesRemovedEventHandler(SceneViewModel3DBase scene, IReadOnlyCollection<ViewModel3DBase> models);
}
