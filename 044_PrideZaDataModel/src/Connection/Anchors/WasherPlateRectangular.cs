/*
 * A washer plate anchor of the rectangular kind, with no members of its own.
 */
namespace PrideZa.DataModel.Connection.Anchors;

public record WasherPlateRectangular : WasherPlate
{
}
