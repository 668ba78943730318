/*
 * Forwards picking requests for a scene to the interactions of every view, across all drawn
 * scenes, that picks in it. Drawing gathers those interactions and throws when there are none, so
 * each public method fails on a scene that no view picks in. Start begins a custom activity on
 * each such view and stores a finish callback for the scene. Whichever comes first, a view
 * confirming or cancelling or a call to Finish, ends the activity on all those views and reports
 * the result once.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// Picking in the drawn scenes: the selection filter, the prompt and the custom activity
/// of every view that shows the picked scene.
/// </summary>
public sealed class ViewModelScenePicking : IScenePicking
{
    private IReadOnlyList<ViewModelScene> _scenes;

    /// <summary>
    /// Starts picking in the drawn <paramref name="scenes"/>.
    /// </summary>
    public ViewModelScenePicking( IReadOnlyList<ViewModelScene> scenes )
    {
        _scenes = scenes;
    }

    private readonly Dictionary<SceneViewModel3DBase, System.Action<ScenePickResult>> _running = new Dictionary<SceneViewModel3DBase, System.Action<ScenePickResult>>();

    public void SetSelectionFilter( SceneViewModel3DBase scene, System.Func<ViewModel3DBase, bool> filter )
    {
        foreach ( ViewInteractions drawnField in Drawing( scene ) )
        {
            drawnField.SetSelectionFilter( filter );
        }
    }

    public void ShowPrompt( SceneViewModel3DBase scene, string prompt )
    {
        foreach ( ViewInteractions drawnField in Drawing( scene ) )
        {
            drawnField.PickPrompt = prompt;
        }
    }

    public void HidePrompt( SceneViewModel3DBase scene )
    {
        foreach ( ViewInteractions drawnField in Drawing( scene ) )
        {
            drawnField.PickPrompt = null;
        }
    }

    public void Start( SceneViewModel3DBase scene, System.Action<ScenePickResult> ended )
    {
        ViewInteractions[] drawn = Drawing( scene );
        bool over = false;
        System.Action<ScenePickResult> finish = result =>
        {
            // Several views and Finish can each call back; only the first result reaches ended,
            // and later ones return here.
            if ( over )
            {
                return;
            }
            over = true;
            foreach ( ViewInteractions drawnField in drawn )
            {
                drawnField.FinishCustomActivity( result == ScenePickResult.Completed );
            }
            ended( result );
        };
        // A later Start for the same scene replaces the stored callback, so Finish reaches only
        // the latest pick.
        _running[ scene ] = finish;
        foreach ( ViewInteractions drawnField in drawn )
        {
            drawnField.StartCustomActivity( confirmed => finish( confirmed ? ScenePickResult.Completed : ScenePickResult.Cancelled ) );
        }
    }

    public void Finish( SceneViewModel3DBase scene, ScenePickResult result )
    {
        // Called only for its check: it throws when no view picks in the scene, before any stored
        // callback runs.
        Drawing( scene );
        _running.GetValueOrDefault( scene )?.Invoke( result );
    }

    private ViewInteractions[] Drawing( SceneViewModel3DBase scene )
    {
        // Views whose InteractionsOf result is not a ViewInteractions, including null, are
        // dropped.
        ViewInteractions[] views = _scenes.SelectMany( drawn => drawn.Views ).Select( view => view.InteractionsOf( scene ) ).OfType<ViewInteractions>().ToArray();
        if ( views.Length == 0 )
        {
            throw new System.InvalidOperationException( "No view picks in the scene " + scene.GetType().Name + "." );
        }
        return views;
    }

}
