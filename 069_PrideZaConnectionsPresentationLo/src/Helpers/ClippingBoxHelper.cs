using SyneLin.Connections.Model;

namespace PrideZa.Connections.PresentationLogic.Helpers;

/// <summary>Finds what a clipping box is placed on.</summary>
public static class ClippingBoxHelper
{
	/// <summary>The plate of the model with the unique id the clipping box names, or null when the model has none.</summary>
	public static IPlate? GetPlateForClippingBox(int plateId, IConnectionModel model)
	{
		return model.AllPlates.TryGetValue(plateId, out IPlate? plate) ? plate : null;
	}
}
