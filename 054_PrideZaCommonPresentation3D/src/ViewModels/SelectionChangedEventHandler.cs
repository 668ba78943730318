/*
 * Callback that carries the selected scene view models as a read-only collection.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using System.Collections.Generic;

namespace PrideZa.Common.Presentation3D.ViewModels
{
	public delegate void SelectionChangedEventHandler(IReadOnlyCollection<ViewModel3DBase> selectedItems);
}
