/*
 * Callback with no parameters, so handlers get no scene or item details.
 */
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.Presentation3D.ViewModels
{
	public delegate void SelectionChangingEventHandler();
}
