/*
 * A washer plate anchor of the circular kind, with no members of its own.
 */
namespace PrideZa.DataModel.Connection.Anchors;

public record WasherPlateCircular : WasherPlate
{
}
