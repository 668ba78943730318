/*
 * Sets up the member-design scene on the ViewModelScene base with one design view model, its
 * isolation handler and no selection, listed under the Physical category. The factory switch gives
 * members, the internal-force overlay, connections and unassigned operations their own renderers,
 * and passes any other view model to ConnectionDesignRenderers.Of. The same logger goes to the
 * isolation handler and to each member renderer.
 */
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.ModelCoordinator.Presentation3D.Interactivity;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;
using PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

namespace PrideZa.ModelCoordinator.Renderer.Design;

/// <summary>The member-design canvas: one model, its renderers and one view.</summary>
public sealed class DesignScene : ViewModelScene
{
	public DesignScene(Engine engine, ChangeList changes,
		ModelCoordinatorDesignSceneViewModel3D design,
		Common.Presentation3D.ViewModels.Settings.PresentationSettingsViewModel presentation,
		ICustomRendererLogger? logger)
		: base(engine, changes, presentation,
			selection: null,
			logger,
			[(design, new ModelCoordinatorDesignIsolationHandler(logger))],
			[(SceneCategories.Physical, [design])],
			(model, context, e) => model switch
			{
			   DesignMember1DViewModel3D member   => new DesignMember1DRenderer(context, e,
					member, logger),
				DesignInternalForcesGlobalViewModel3D forces =>
					new DesignInternalForcesRenderer(context, e, forces),
				DesignConnectionViewModel3D connection =>
					new DesignConnectionRenderer(context, e, connection),
				UnassignedOperationViewModel3D operation =>
					new UnassignedOperationRenderer(context, e, operation),
				_ => ConnectionDesignRenderers.Of(model, context, e)
			})
	{
	}

	/// <summary>
	/// The scene builds exactly one view, so the first entry is the view, exposed with its concrete
	/// SceneView type.
	/// </summary>
	public new SceneView View => Views[0];
}
