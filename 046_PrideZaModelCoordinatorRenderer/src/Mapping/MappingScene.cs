/*
 * Builds the mapping view as a Cad-and-analytical scene, handing its base a camera link tied to
 * the user's MappingCamerasSynchronized setting and a factory that picks a renderer for each view
 * model. The factory is a type switch over the mapping view models, and every type it does not
 * list gets null.
 */
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;

namespace PrideZa.ModelCoordinator.Renderer.Mapping
{
	/// <summary>
	/// Mapping view with the Cad and analytical models; the link between their cameras follows
	/// the user's setting.
	/// </summary>
	public sealed class MappingScene : CadAndAnalyticalScene
	{
		/// <summary>
		/// One static link is shared by every mapping scene; it reads and writes the
		/// synchronisation flag on the settings it is given, under the name
		/// "MappingCamerasSynchronized".
		/// </summary>
		private static readonly CameraSync Sync = new CameraSync(
			"MappingCamerasSynchronized",
			settings => settings.MappingCamerasSynchronized,
			(settings, synchronized) => settings.MappingCamerasSynchronized = synchronized);

		/// <summary>The mapping's CAD and analytical scene view models, each with the isolation handler its caller gives.</summary>
		public MappingScene(
			Engine engine,
			ChangeList changes,
			ModelCoordinatorSceneViewModel3DBase cad,
			ModelCoordinatorSceneViewModel3DBase analytical,
			IsolationHandler cadIsolation,
			IsolationHandler analyticalIsolation,
			PresentationSettingsViewModel presentation,
			ISceneSelection selection,
			ICustomRendererLogger logger)
			: base(engine, changes, cad, analytical, cadIsolation, analyticalIsolation, presentation, selection, logger, Sync, CreateRenderer)
		{
		}

		private static IRenderer CreateRenderer(ViewModel3DBase model, AdapterContext context, ChangeList changes)
		{
			// Arms are tested top to bottom and the first type that matches wins, so a more
			// derived view model type must come before its base type.
			return model switch
			{
				MappingPhysicalSegment1DViewModel3D segment =>
					new MappingPhysicalSegment1DRenderer(context, changes, segment),

				MappingPhysicalEndpointViewModel3D endpoint =>
					new MappingPhysicalEndpointRenderer(context, changes, endpoint),

				MappingConnectionReadPointViewModel3D readPoint =>
					new MappingConnectionReadPointRenderer(context, changes, readPoint),

				MappingNodeViewModel3D node =>
					new MappingAnalyticalNodeRenderer(context, changes, node),

				MappingAnalyticalElement1DViewModel3D element =>
					new MappingAnalyticalElement1DRenderer(context, changes, element),

				MappingInternalForcesGlobalViewModel3D internalForces =>
					new MappingAnalyticalInternalForcesRenderer(context, changes, internalForces),

				_ => null,
			};
		}
	}
}
