using System;
using System.Collections.Generic;
using SyneLin.Connections.Model;
using PrideZa.Diagnostics;
using PrideZa.SteelCommon.Scene3D.Dimensions;

namespace PrideZa.Connections.PresentationLogic.Scene.Dimensions
{
	/// <summary>
	/// The dimension set of a clipping-box image: the dimensions of every operation, trimmed to the box by
	/// <see cref="ClippingBoxDimensionFilter"/> when a box plate is given. Empty when the box's dimension
	/// lines are off.
	/// </summary>
	public static class ClippingBoxDimensions
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.report.newscene");

		/// <summary>
		/// Built per operation, so one operation whose dimensions cannot be built is logged and left out
		/// without taking the others down with it.
		/// </summary>
		public static IReadOnlyList<ConnectionDimension> Create(
			IConnectionModel model, IPlate? plate, ConModeler.ConnectionPlugIn.ClippingBoxData box, int openOperationId)
		{
			// With dimension lines off, no operation is built and an empty array is returned.
			if (!box.ShowDimLines)
			{
				return Array.Empty<ConnectionDimension>();
			}

			var dimensions = new DimensionSceneGeometry();
			var result = new List<ConnectionDimension>();
			foreach (var operation in model.Parameters)
			{
				// A fresh list per operation keeps partial output of a failing operation out of
				// the result.
				List<ConnectionDimension> operationDimensions = new List<ConnectionDimension>();
				try
				{
					// Keys are passed one at a time, so an exception names a single operation.
					dimensions.AddDimensions(model, new[] { operation.Key }, openOperationId, operationDimensions, null);
				}
				catch (Exception exception)
				{
					ideaLogger.LogWarning(
						$"Connection report: the dimensions of operation {operation.Key} ({operation.Value?.GetType().Name}) could not be built " +
						"and are left out of the clipping-box picture.",
						exception);
					continue;
				}

				result.AddRange(operationDimensions);
			}

			// Without a box plate, dimensions are returned neither trimmed nor moved.
			return plate is null ? result : ClippingBoxDimensionFilter.Apply(result, plate, box);
		}
	}
}
