/*
 * Values of Member.GeometricType; an unset member reads as Ended, the first value.
 */
namespace PrideZa.DataModel.Connection.Geometry;

public enum GeometricType
{
    Ended,
    Continuous,
    Centerline,
}
