/*
 * Row layouts an orthogonal fastener geometry can set through its RowsGridLayout.
 */
namespace PrideZa.DataModel.Connection.FastenerGeometries;

public enum GridLayout
{
    UnspecifiedValue,
    Left,
    Middle,
    Right,
    Custom,
    Row,
    RowBased,
    Vertical,
    OddRow,
    OddColumn,
    BothSides,
}
