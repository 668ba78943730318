/*
 * Shapes a HoleOperation can cut.
 */
namespace PrideZa.DataModel.Connection.PlateEditor;

public enum HoleShape
{
    Round,
    Rectangle,
    Slot,
    Polygon,
    /// <summary>
    /// Its outline comes from HoleOperation.PolygonPath.
    /// </summary>
    PolyLine,
    CoachScrew,
    Oval,
}
