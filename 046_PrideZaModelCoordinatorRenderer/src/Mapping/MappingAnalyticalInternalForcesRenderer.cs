/*
 * Builds the internal-force diagrams of the Mapping scene's analytical 1D elements for the
 * selected loading and force type, and passes them to ForceDiagrams.Describe. Nothing is described
 * when the force type is None or no loading is selected. Otherwise every element and its layer are
 * read. Elements that pass the drawing test and have a force for that loading and type each
 * contribute one diagram along their LCS and segment line.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ModelCoordinator.Renderer.Mapping;

/// <summary>
/// Force diagrams of the Mapping scene's analytical half for the chosen loading.
/// </summary>
public sealed class MappingAnalyticalInternalForcesRenderer
    : DescribedRendererBase<MappingInternalForcesGlobalViewModel3D>
{
    public MappingAnalyticalInternalForcesRenderer(
        AdapterContext context, ChangeList changes, MappingInternalForcesGlobalViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    /// <summary>
    /// This renderer turns off the base's HidesWithItsViewModel behavior.
    /// </summary>
    protected override bool HidesWithItsViewModel => false;

    protected override void Describe(Description description)
    {
        _ = description.Reads(ViewModel.Root);
        IMappingAnalyticalSceneViewModel3d scene = ViewModel.Scene;
        InternalForcesSettingsViewModel settings = description.Reads(scene.InternalForcesSettings);
        InternalForceType type = settings.DisplayedInternalForces;
        // Returning here happens before any element is read, so neither the elements nor their
        // layers are read for this case.
        if (type == InternalForceType.None
            || ViewModel.SelectedLoadingId is not Guid loadingId)
        {
            return;
        }

        // The elements are copied to an array because they are enumerated twice, once to read them
        // and once to build diagrams.
        MappingAnalyticalElement1DViewModel3D[] elements = scene.AnalyticalElements1D.ToArray();
        ReadElements(description, elements);

        IEnumerable<ViewModel3DBase> all = elements;
        // Selection is checked once over all elements before the loop, so every element is tested
        // against the same answer.
        bool anySelected = ForceDiagrams.AnySelected([all]);
        List<ForceDiagrams.Element> diagrams = [];
        if (scene.Elements1DVisible)
        {
            foreach (MappingAnalyticalElement1DViewModel3D element in elements)
            {
                // A ShowMapped element is also tested as if nothing were selected, so it can be
                // drawn even when the first test rejects it.
                bool drawn = ForceDiagrams.Drawn(element, anySelected)
                    || (element.ShowMapped && ForceDiagrams.Drawn(element, false));
                if (!drawn)
                {
                    continue;
                }

                // Both null-conditional steps skip an element that has no forces for this loading
                // or no force of the chosen type.
                InternalForceViewModel? force = element.Forces[loadingId]?.Of(type);
                if (force is not null)
                {
                    diagrams.Add(ForceDiagrams.Element.Along(element.LCS, element.SegmentLine, force));
                }
            }
        }

        // This call is made even when the list is empty, for example when Elements1DVisible is
        // off.
        ForceDiagrams.Describe(description, Context, diagrams, settings.InternalForcesLabels, settings.InternalForcesScale, SceneCategories.Analytical);
    }

    /// <summary>
    /// Reads each element and its layer, whether or not the elements end up drawn.
    /// </summary>
    private static void ReadElements(Description description, MappingAnalyticalElement1DViewModel3D[] elements)
    {
        foreach (MappingAnalyticalElement1DViewModel3D element in elements)
        {
            _ = description.Reads(element);
            _ = description.Reads(element.Layer);
        }
    }
}
