using System;
using System.Collections.Generic;
using PrideZa.Diagnostics;
using SyneLin.Connections.Model;
using ConModeler.ConnectionPlugIn;
using PrideZa.SteelCommon.Scene3D.Dimensions;
using SyneLin.Connections;

namespace PrideZa.Connections.PresentationLogic.Scene.Dimensions;

/// <summary>
/// Gets the dimensions of the open operation a connection drawing setup is showing: the one of
/// <see cref="ConnectionDrawingSetup.ActualIdOfOPCommand"/>.
/// </summary>
public static class OpenOperationDimensions
{
	/// <summary>
	/// The dimensions of the operation the connection is showing.
	/// </summary>
	/// <param name="model">Connection model</param>
	/// <param name="setup">Setup of the scene, with the operation which is being shown</param>
	/// <returns>Dimensions, empty when the setup is not for an operation</returns>
	public static IReadOnlyList<ConnectionDimension> From(IConnectionModel model, ConnectionDrawingSetup setup)
	{
		// Only the main operation view has dimensions; every other view gets an empty list.
		if (setup.ActualViewType != TaskIdent.MainOperation)
		{
			return Array.Empty<ConnectionDimension>();
		}

		return Create(model, setup.ActualIdOfOPCommand);
	}

	/// <summary>
	/// The dimensions of an operation. When they cannot be built, none are returned.
	/// </summary>
	/// <param name="model">Connection model</param>
	/// <param name="openOperationId">Id of the operation</param>
	/// <returns>Dimensions</returns>
	public static IReadOnlyList<ConnectionDimension> Create(IConnectionModel model, int openOperationId)
	{
		List<ConnectionDimension> dimensions = [];

		// Any failure while building discards the dimensions already added, so the picture shows
		// either all of them or none.
		try
		{
			var geometry = new DimensionSceneGeometry();
			// The list is filled in place by AddDimensions.
			geometry.AddDimensions(model, [openOperationId], openOperationId, dimensions);
		}
		catch (Exception ex)
		{
			// The failure is only logged as a warning, and the picture is still produced without
			// dimensions.
			ideaLogger.LogWarning($"Connection report: the dimensions of operation {openOperationId} could not be built and are left out of the picture.", ex);
			return Array.Empty<ConnectionDimension>();
		}

		return dimensions;
	}

	private static readonly IIdeaLogger	ideaLogger	= IdeaDiagnostics.GetLogger("con.report.newscene");
}
