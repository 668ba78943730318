/*
 * Builds the description of internal force diagrams along the 1D analytical members of a source
 * scene, for the loading the view model has selected. Describe first reads the root and the
 * scene's force settings, and stops early when no force type is displayed or no loading is
 * selected. It then reads every node, 1D member and 2D member so that selection can be judged.
 * Next it collects one diagram element per element-forces entry of each qualifying member. All
 * elements go to ForceDiagrams.Describe with the scene's label and scale settings.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

namespace PrideZa.ModelCoordinator.Renderer.Source;

/// <summary>
/// The internal forces drawn over the analytical geometry of a source model.
/// </summary>
public sealed class SourceAnalyticalInternalForcesRenderer : DescribedRendererBase<SourceInternalForcesGlobalViewModel3D>
{
    /// <summary>Starts with the <paramref name="viewModel"/> drawn.</summary>
    public SourceAnalyticalInternalForcesRenderer(AdapterContext context, ChangeList changes, SourceInternalForcesGlobalViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    /// <summary>The diagrams are not hidden together with their view model.</summary>
    protected override bool HidesWithItsViewModel => false;

    protected override void Describe(Description description)
    {
        description.Reads(ViewModel.Root);

        ISourceAnalyticalSceneViewModel3d scene = ViewModel.Scene;
        var settings = description.Reads(scene.InternalForcesSettings);
        InternalForceType displayed = settings.DisplayedInternalForces;
        // With nothing to show, ForceDiagrams.Describe is never reached, so no diagram is
        // described at all.
        if (displayed == InternalForceType.None || ViewModel.SelectedLoadingId is null)
        {
            return;
        }
        // A loading was selected.
        var nodes = scene.Nodes.ToArray();
        var members = scene.AnalyticalMembers1D.ToArray();
        var members2D = scene.AnalyticalMembers2D.ToArray();
        // The selectables are read before AnySelected and Drawn look at them; 2D members only help
        // decide whether anything is selected and add no diagrams.
        ReadSelectables(description, nodes, members, members2D);
        bool anythingSelected = ForceDiagrams.AnySelected([ViewModel], nodes, members, members2D);
        var elements = new List<ForceDiagrams.Element>();
        if (scene.Members1DVisible)
        {
            foreach (SourceAnalyticalMember1DViewModel3D member in members)
            {
                // A member qualifies when it is drawn itself or when any of its nodes is drawn,
                // each judged against whether anything in the scene is selected.
                if (!ForceDiagrams.Drawn(member, anythingSelected) && !member.Nodes.Any(node => ForceDiagrams.Drawn(node, anythingSelected)))
                {
                    continue;
                }
                foreach (SourceAnalyticalElement1DInternalForcesViewModel3D elementForces in member.ElementForces)
                {
                    // Looks up the forces of the selected loading on this element; a null lookup
                    // makes the null-conditional yield null, and the element is then skipped, as
                    // it is when Of gives nothing for the displayed type.
                    InternalForceViewModel? force = ((IInternalForcesOfLoading)elementForces[ViewModel.SelectedLoadingId.Value])?.Of(displayed);
                    if (force is not null)
                    {
                        elements.Add(ForceDiagrams.Element.Along(member.LCS, elementForces.Segment, force));
                    }
                }
            }
        }
        ForceDiagrams.Describe(description, Context, elements, settings.InternalForcesLabels, settings.InternalForcesScale, SceneCategories.Analytical);
    }

    /// <summary>
    /// Reads every selectable of the scene that <see cref="ForceDiagrams.AnySelected"/> and
    /// <see cref="ForceDiagrams.Drawn"/> look at.
    /// </summary>
    private static void ReadSelectables(Description description, SourceNodeViewModel3D[] nodes, SourceAnalyticalMember1DViewModel3D[] members,
        SourceAnalyticalMember2DViewModel3D[] members2D)
    {
        foreach (SourceNodeViewModel3D node in nodes)
        {
            description.Reads(node);
            description.Reads(node.Layer);
        }
        foreach (SourceAnalyticalMember1DViewModel3D member in members)
        {
            description.Reads(member);
            description.Reads(member.Layer);
        }
        foreach (SourceAnalyticalMember2DViewModel3D member in members2D)
        {
            description.Reads(member);
        }
    }
}
