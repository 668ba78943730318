/*
 * Offers each visibility action twice, as an ICommand for binding and as a method that takes the
 * items directly, while SetViewModel receives the scene.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using System.Collections.Generic;
using System.Windows.Input;

namespace PrideZa.Common.Presentation3D.Interactivity
{
    /// <summary>
    /// Coordinates visibility based object isolation(hide/show) on a 3D scene.
    /// </summary>
    public interface IIsolationHandler
    {
		ICommand IsolateCommand {get;}
	    ICommand HideCommand {get;}
	    ICommand ResetVisibilityCommand { get;}

		void SetViewModel(SceneViewModel3DBase scene);

	    /// <summary>
	    /// Takes the same collection type that the context menu provider gets as its selection.
	    /// </summary>
	    void Isolate(IReadOnlyCollection<ViewModel3DBase> items);

	    void Hide(IReadOnlyCollection<ViewModel3DBase> items);

	    void Reset();
    }
}
