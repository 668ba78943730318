/*
 * Signature for the scene's EntitiesAdded event, passing the scene and the added view models.
 */
using System.Collections.Generic;

namespace PrideZa.Common.Presentation3D.ViewModels
{
	public delegate void EntitiesAddedEventHandler(SceneViewModel3DBase scene, IReadOnlyCollection<ViewModel3DBase> models);
}
