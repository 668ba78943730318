/*
 * Immutable three-coordinate point with value-based equality from the record struct.
 */
namespace PrideZa.PropertyGrid.Types
{
	public readonly record struct Point3DPropertyValue(double X, double Y, double Z);
}
