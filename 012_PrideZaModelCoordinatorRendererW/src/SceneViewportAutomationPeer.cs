/*
 * Exposes the viewport's scene to UI Automation by adding part peers after the control's own
 * children, and answers name lookups and selection queries. Part peers are created only when a
 * name lookup finds them, and are kept in one list. Each read of that list first drops parts whose
 * view model the scene no longer draws. Lookup walks the scene's view models with the requested
 * name in order, so passing the previous result as the start point gives the next match.
 */
namespace PrideZa.ModelCoordinator.Renderer.Wpf
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;

    using PrideZa.Common.Presentation3D.ViewModels;
    using PrideZa.Common.Renderer.Wpf;

    /// <summary>
    /// Exposes the 3D scene for UI Automation and exposes its selection.
    /// </summary>
    internal sealed class SceneViewportAutomationPeer
        : UserControlAutomationPeer, IItemContainerProvider, ISelectionProvider
    {
        private SceneView _view;

        private PrideZa.Common.Renderer.Wpf.RenderView _renderView;

        /// <summary>
        /// Part peers created so far, at most one per view model. StillDrawn prunes it in place.
        /// </summary>
        private readonly List<ScenePartAutomationPeer> _found;

        /// <summary>
        /// Initializes a new instance of the <see cref="SceneViewportAutomationPeer"/> class.
        /// </summary>
        /// <param name="owner">Viewport the peers are exposed for.</param>
        /// <param name="view">Renderable state of the viewport.</param>
        /// <param name="renderView">Rendering state of the viewport.</param>
        public SceneViewportAutomationPeer(SceneViewport owner, SceneView view, RenderView renderView)
            : base(owner)
        {
            _view = view;
            _renderView = renderView;
            _found = new List<ScenePartAutomationPeer>();
        }

        public bool CanSelectMultiple => true;

        public bool IsSelectionRequired => false;

        public override object GetPattern(PatternInterface patternInterface)
        {
            return (patternInterface == PatternInterface.Selection
                    || patternInterface == PatternInterface.ItemContainer)
                ? this
                : base.GetPattern(patternInterface);
        }

        public IRawElementProviderSimple[] GetSelection()
        {
            // Only parts already returned by a name lookup can be reported, because the list holds
            // no others.
            return StillDrawn().Where(part => part.IsSelected).Select(part => ProviderFromPeer(part)).ToArray();
        }

        public IRawElementProviderSimple FindItemByProperty(
            IRawElementProviderSimple startAfter,
            int propertyId,
            object value)
        {
            // Lookups are allowed only by the name property with a string value. Any other request
            // throws.
            if (propertyId != (int)AutomationElementIdentifiers.NameProperty.Id
                || value is not string name)
            {
                throw new ArgumentException("A part of the scene is found by its name only.", nameof(propertyId));
            }

            IReadOnlyList<ViewModel3DBase> named = _view.Named(name);
            // Example: with three matches and startAfter being the peer of the second, IndexOf
            // gives 1 and index is 2, so the third is returned. An unknown startAfter gives Count
            // + 1, which returns null.
            var index = startAfter is null ? 0 : IndexOf(named, PeerFromProvider(startAfter)) + 1;

            if (index >= named.Count)
            {
                return null;
            }

            ScenePartAutomationPeer part = Found(named[index]);
            // Clears the cached children so a newly created peer is listed on the next children
            // query.
            ResetChildrenCache();
            return ProviderFromPeer(part);
        }

        protected override List<AutomationPeer> GetChildrenCore()
        {
            // The control's own children come first, followed by the scene parts that are still
            // drawn.
            var children = base.GetChildrenCore() ?? [];
            var scene = StillDrawn();

            var all = new List<AutomationPeer>(children.Count + scene.Count);
            all.AddRange(children);
            all.AddRange(scene.Cast<AutomationPeer>());
            return all;
        }

        /// <summary>
        /// Returns named.Count when there is no match, so the caller's index runs past the end.
        /// </summary>
        private static int IndexOf(IReadOnlyList<ViewModel3DBase> named, AutomationPeer startAfter)
        {
            for (var i = 0; i < named.Count; i++)
            {
                if (startAfter is ScenePartAutomationPeer part && part.ViewModel == named[i])
                {
                    return i;
                }
            }

            return named.Count;
        }

        private List<ScenePartAutomationPeer> StillDrawn()
        {
            _found.RemoveAll(part => !_view.Draws(part.ViewModel));
            return _found;
        }

        private ScenePartAutomationPeer Found(ViewModel3DBase viewModel)
        {
            // Reusing the existing peer keeps one peer per view model across repeated lookups.
            var part = _found.Find(found => found.ViewModel == viewModel);

            if (part == null)
            {
                part = new ScenePartAutomationPeer(this, _view, _renderView, viewModel);
                _found.Add(part);
            }

            return part;
        }
    }
}
