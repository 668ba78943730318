/*
 * Create starts from a new ConnectionDrawingSetup and overwrites 22 of its properties one at a
 * time, each falling back to the value the constructor gave it. A key added to DrawingSetupKeys
 * but not read here is ignored, and a property not listed keeps its default.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Services.GalleryProvider.Models;

namespace PrideZa.Connections.PresentationLogic.Factories;

/// <summary>
/// Reads the drawing setup of a gallery picture from its stored values (<see cref="DrawingSetupKeys"/>);
/// a value that is not stored keeps the setup's default.
/// </summary>
public class ConnectionDrawingSetupFactory : IConnectionDrawingSetupFactory
{
	/// <summary>
	/// The item is only read, and each call returns a new setup.
	/// </summary>
	public ConnectionDrawingSetup Create(PictureGalleryItem item)
	{
		// The defaults on this object are the fallbacks for every read below, so it must exist
		// before any GetSetup call.
		var setup = new ConnectionDrawingSetup();
		setup.ActualTaskID = item.GetSetup(DrawingSetupKeys.ActualTaskID, setup.ActualTaskID);
		setup.ActualViewType = item.GetSetup(DrawingSetupKeys.ActualViewType, setup.ActualViewType);
		// The deformed-model flag is stored apart from the deformation increase, and nothing here
		// ties the two together.
		setup.AnalysisModelDeformed = item.GetSetup(DrawingSetupKeys.AnalysisModelDeformed, setup.AnalysisModelDeformed);
		setup.DisplayLoad = item.GetSetup(DrawingSetupKeys.DisplayLoad, setup.DisplayLoad);
		setup.DisplayMemberLabel = item.GetSetup(DrawingSetupKeys.DisplayMemberLabel, setup.DisplayMemberLabel);
		setup.DisplayPlateLabel = item.GetSetup(DrawingSetupKeys.DisplayPlateLabel, setup.DisplayPlateLabel);
		setup.DrawBeamLCS = item.GetSetup(DrawingSetupKeys.DrawBeamLCS, setup.DrawBeamLCS);
		setup.PerspectiveProjection = item.GetSetup(DrawingSetupKeys.PerspectiveProjection, setup.PerspectiveProjection);
		setup.SceneView = item.GetSetup(DrawingSetupKeys.SceneView, setup.SceneView);
		setup.SelectedPresentation = item.GetSetup(DrawingSetupKeys.SelectedPresentation, setup.SelectedPresentation);
		setup.Transparency = item.GetSetup(DrawingSetupKeys.Transparency, setup.Transparency);
		setup.ActualIdOfLoadEffect = item.GetSetup(DrawingSetupKeys.ActualIdOfLoadEffect, setup.ActualIdOfLoadEffect);
		// The load case id is read under the drawing setup's own key, not the key the check setup
		// uses.
		setup.ActualIdLoadCase = item.GetSetup(DrawingSetupKeys.ActualIdLoadCase, setup.ActualIdLoadCase);
		setup.ActualIdOfOPCommand = item.GetSetup(DrawingSetupKeys.ActualIdOfOPCommand, setup.ActualIdOfOPCommand);
		setup.BoltForces = item.GetSetup(DrawingSetupKeys.BoltForces, setup.BoltForces);
		setup.DeformationIncrease = item.GetSetup(DrawingSetupKeys.DeformationIncrease, setup.DeformationIncrease);
		setup.DrawMesh = item.GetSetup(DrawingSetupKeys.DrawMesh, setup.DrawMesh);
		// The clipping-box flag and its id are read independently, so the id is set even when the
		// flag is off.
		setup.IsClippingBox = item.GetSetup(DrawingSetupKeys.IsClippingBox, setup.IsClippingBox);
		setup.ActualClippingBoxId = item.GetSetup(DrawingSetupKeys.ActualClippingBoxId, setup.ActualClippingBoxId);
		setup.ResultNodesElements = item.GetSetup(DrawingSetupKeys.ResultNodesElements, setup.ResultNodesElements);
		setup.DisplayInternalForces = item.GetSetup(DrawingSetupKeys.DisplayInternalForces, setup.DisplayInternalForces);
		setup.InternalForcesComponent = item.GetSetup(DrawingSetupKeys.InternalForcesComponent, setup.InternalForcesComponent);
		// The setup is returned without checks on how the values combine.
		return setup;
	}
}
