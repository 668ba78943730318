/*
 * Builds readable labels for exchange-model elements that logging and error messages use. The
 * element's runtime type is tested against a fixed list of connection, model, geometry and loading
 * types to pick its name. GetDiagnosticId appends the element id to that name, and extra details
 * for points and spans. GetName returns only the name, with a caller-supplied fallback.
 */
using SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Helpers;

/// <summary>
/// Provides extension methods for generating diagnostic IDs for OpenModel elements.
/// These IDs are used for logging and error tracking to locate elements by name and OpenModel ID.
/// Establishing a common pattern helps identify elements regardless of converter-specific naming strategies.
/// </summary>
public static class DiagnosticIdHelper
{
	/// <summary>
	/// Gets a diagnostic ID for any OpenElementId object, using the element's name if available,
	/// or falling back to a descriptive type name. This standardized ID is used in logging to locate
	/// problematic elements in the model.
	/// </summary>
	/// <param name="obj">The OpenElementId object to get the diagnostic ID for.</param>
	/// <param name="fallbackName">Optional fallback name if object cannot be identified (default: "Unknown").</param>
	/// <returns>A string containing the element name and OpenModel ID, e.g., "MyElement[Id:123]".</returns>
	public static string GetDiagnosticId(this OpenElementId? obj, string fallbackName = "Unknown")
	{
		// A null element yields the bare fallback text, with no "[Id:…]" suffix.
		if (obj == null) return fallbackName;

		// Stays null for any type not in the chain below, and that element is later labelled
		// "Unnamed".
		string? name = null;
		// Only points fill this in. For a point named "P1" with Id 7 and X 1.234, Y 0, Z 2.5, the
		// result is "P1[Id:7, X:1.23, Y:0.00, Z:2.50]". F2 formatting follows the current
		// culture's decimal separator.
		string extraInfo = "";

		// Try to extract name based on the actual type
		if (obj is SyneLin.OpenModel.Connection.PlateData plate) name = plate.Name;
		else if (obj is SyneLin.OpenModel.Connection.BeamData beam) name = beam.Name;
		else if (obj is SyneLin.OpenModel.Connection.BoltGrid boltGrid) name = boltGrid.Name;
		else if (obj is SyneLin.OpenModel.Connection.AnchorGrid anchorGrid) name = anchorGrid.Name;
		else if (obj is SyneLin.OpenModel.Connection.PinGrid pinGrid) name = pinGrid.Name;
		else if (obj is SyneLin.OpenModel.Connection.ConnectedMember connectedMember) name = $"ConnectedMember_{connectedMember.Id}";
		else if (obj is SyneLin.OpenModel.Connection.ConnectionPoint cp) name = cp.Name;
		else if (obj is SyneLin.OpenModel.Model.Member1D m1) name = m1.Name;
		else if (obj is SyneLin.OpenModel.Model.Member2D m2) name = m2.Name;
		else if (obj is SyneLin.OpenModel.Model.Element1D e1) name = e1.Name;
		else if (obj is SyneLin.OpenModel.Model.Element2D e2) name = e2.Name;
		else if (obj is SyneLin.OpenModel.Geometry3D.Point3D point) { name = point.Name; extraInfo = $", X:{point.X:F2}, Y:{point.Y:F2}, Z:{point.Z:F2}"; }
		else if (obj is SyneLin.OpenModel.Loading.LoadCase lc) name = lc.Name;
		else if (obj is SyneLin.OpenModel.Loading.CombiInput ci) name = ci.Name;
		else if (obj is SyneLin.OpenModel.Model.Span span) name = $"Span[{span.StartPosition:F2}-{span.EndPosition:F2}]";

		// --- Format name ---
		string namePart = string.IsNullOrWhiteSpace(name) ? "Unnamed" : name;

		// An element with an empty or whitespace name still gets its id, as in "Unnamed[Id:5]". A
		// span is labelled by its positions, as in "Span[0.00-3.50][Id:2]".
		return $"{namePart}[Id:{obj.Id}{extraInfo}]";
	}

	/// <summary>
	/// Gets the name of an OpenElementId object, or the provided fallback name if the object has no name.
	/// </summary>
	/// <param name="obj">The OpenElementId object to get the name of.</param>
	/// <param name="fallback">Optional fallback name to return if object has no name (default: "Unknown").</param>
	/// <returns>The object's name, or the fallback name.</returns>
	public static string GetName(this OpenElementId? obj, string fallback = "Unknown")
	{
		// Unlike GetDiagnosticId, this method has no ConnectedMember or Span cases. Those types
		// therefore always return the fallback.
		if (obj == null) return fallback;

		string? name = null;

		// Try to extract name based on the actual type
		if (obj is SyneLin.OpenModel.Connection.PlateData plate) name = plate.Name;
		else if (obj is SyneLin.OpenModel.Connection.BeamData beam) name = beam.Name;
		else if (obj is SyneLin.OpenModel.Connection.BoltGrid boltGrid) name = boltGrid.Name;
		else if (obj is SyneLin.OpenModel.Connection.AnchorGrid anchorGrid) name = anchorGrid.Name;
		else if (obj is SyneLin.OpenModel.Connection.PinGrid pinGrid) name = pinGrid.Name;
		else if (obj is SyneLin.OpenModel.Connection.ConnectionPoint cp) name = cp.Name;
		else if (obj is SyneLin.OpenModel.Model.Member1D m1) name = m1.Name;
		else if (obj is SyneLin.OpenModel.Model.Member2D m2) name = m2.Name;
		else if (obj is SyneLin.OpenModel.Model.Element1D e1) name = e1.Name;
		else if (obj is SyneLin.OpenModel.Model.Element2D e2) name = e2.Name;
		else if (obj is SyneLin.OpenModel.Geometry3D.Point3D point) name = point.Name;
		else if (obj is SyneLin.OpenModel.Loading.LoadCase lc) name = lc.Name;
		else if (obj is SyneLin.OpenModel.Loading.CombiInput ci) name = ci.Name;

		// Whitespace-only names are treated the same as a missing name.
		return string.IsNullOrWhiteSpace(name) ? fallback : name;
	}
}
