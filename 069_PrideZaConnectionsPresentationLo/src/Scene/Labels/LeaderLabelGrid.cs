/*
 * Keeps a 100×100 occupancy raster over a screen rectangle and uses it to place leader-line labels
 * without overlap. Callers first mark obstacles through the point, rectangle and line setters. The
 * two allocation methods then search outward from an arrow position for a free block, mark that
 * block, and return an anchor point in screen coordinates. The start quadrant depends on where the
 * arrow lies relative to the GCS origin. Cells are never cleared, so each allocation blocks every
 * later one on the same instance, and the order of calls decides who gets the free space.
 */
#nullable enable
using System;
using System.Text;
using System.Windows;

namespace PrideZa.Connections.PresentationLogic.Scene.Labels;

internal sealed class LeaderLabelGrid
{
    /// <summary>
    /// Number of cells along each axis. Valid indices are 0..99, addressed as grid[x, y] with y
    /// growing upward from the minimum screen Y.
    /// </summary>
    private const int SIZE = 100;

    /// <summary>
    /// A true cell is occupied. Every setter and allocation writes here, and nothing resets it.
    /// </summary>
    private readonly bool[,] grid = new bool[SIZE, SIZE];

    private readonly double cellWidth;
    private readonly double cellHeight;
    /// <summary>
    /// When either cell size is effectively zero, every public method returns early instead of
    /// dividing by it.
    /// </summary>
    private readonly bool isDegenerate;

    /// <summary>
    /// leftTop holds the minimum X and maximum Y, and rightBottom holds the maximum X and minimum
    /// Y. Cell (0,0) therefore starts at (leftTop.X, rightBottom.Y).
    /// </summary>
    private Point leftTop, rightBottom;

    public LeaderLabelGrid(Point leftTop, Point rightBottom)
    {
        // Normalises the corners so any two opposite corners work. For example, (10,0) and (0,50)
        // become leftTop (0,50) and rightBottom (10,0).
        this.leftTop = new(
            Math.Min(leftTop.X, rightBottom.X),
            Math.Max(leftTop.Y, rightBottom.Y));
        this.rightBottom = new(
            Math.Max(leftTop.X, rightBottom.X),
            Math.Min(leftTop.Y, rightBottom.Y));
        this.cellWidth = Math.Abs(this.leftTop!.X - this.rightBottom.X) / SIZE;
        this.cellHeight = Math.Abs(this.leftTop.Y - this.rightBottom.Y) / SIZE;
        this.isDegenerate = this.cellWidth <= double.Epsilon || this.cellHeight <= double.Epsilon;
    }

    public override string ToString()
    {
        StringBuilder sb = new();

        // Prints from the highest row down, so the text picture has Y pointing up. ■ marks an
        // occupied cell.
        for (int y = SIZE - 1; y >= 0; y--)
        {
            for (int x = 0; x < SIZE; x++)
            {
                sb.Append(this.grid[x, y] ? '■' : '□');
            }

            sb.AppendLine();
        }

        return sb.ToString();
    }

    /// <summary>
    /// Sets a collision point in the grid for an arrow of a leader line.
    /// </summary>
    /// <returns>True, if the cell was set succesfully. False if the cell is already occupied.</returns>
    public bool SetCollisionPoint(Point point, bool allowColisions)
    {
        if (this.isDegenerate)
        {
            return false;
        }

        // Maps the point to a cell index. With leftTop.X=0 and cellWidth=2, X=5 gives 2.5, which
        // truncates to cell 2.
        double posxd = (point.X - this.leftTop!.X) / this.cellWidth;
        double posyd = (point.Y - this.rightBottom!.Y) / this.cellHeight;
        // Huge or NaN coordinates are rejected before the int cast, whose result would otherwise
        // be unspecified.
        if (!AreFinite(posxd, posyd))
        {
            return false;
        }

        int posx = (int)posxd;
        int posy = (int)posyd;

        if (posx < 0 || posy < 0 || posx >= SIZE || posy >= SIZE)
        {
            return false;
        }

        // With collisions allowed, an already occupied cell is marked again and the method still
        // reports success.
        if (!allowColisions)
        {
            if (this.grid[posx, posy])
            {
                return false;
            }
        }

        this.grid[posx, posy] = true;
        return true;
    }

    /// <summary>
    /// Sets a collision area in the grid for a label of a leader line.
    /// </summary>
    public void SetCollisionRectangle(Point ptA, Point ptB)
    {
        if (this.isDegenerate)
        {
            return;
        }

        // The corners may come in any order. AllocateRectangle sorts them and clamps them to the
        // grid, so a rectangle partly outside marks only its inside cells.
        double x1c = (ptA.X - this.leftTop!.X) / this.cellWidth;
        double y1c = (ptA.Y - this.rightBottom!.Y) / this.cellHeight;
        double x2c = (ptB.X - this.leftTop.X) / this.cellWidth;
        double y2c = (ptB.Y - this.rightBottom.Y) / this.cellHeight;
        if (!AreFinite(x1c, y1c) || !AreFinite(x2c, y2c))
        {
            return;
        }

        AllocateRectangle((int)x1c, (int)y1c, (int)x2c, (int)y2c);
    }

    public void SetCollisionLine(Point ptA, Point ptB)
    {
        if (this.isDegenerate)
        {
            return;
        }

        double x1c = (ptA.X - this.leftTop!.X) / this.cellWidth;
        double y1c = (ptA.Y - this.rightBottom!.Y) / this.cellHeight;
        double x2c = (ptB.X - this.leftTop.X) / this.cellWidth;
        double y2c = (ptB.Y - this.rightBottom.Y) / this.cellHeight;
        // Clipping to [0,99] before the casts keeps the indices in range and bounds the walk
        // length. A segment entirely outside marks nothing.
        if (!AreFinite(x1c, y1c) || !AreFinite(x2c, y2c) || !ClipLineToGrid(ref x1c, ref y1c, ref x2c, ref y2c))
        {
            return;
        }

        int x1 = (int)x1c;
        int y1 = (int)y1c;
        int x2 = (int)x2c;
        int y2 = (int)y2c;

        int dx = Math.Abs(x2 - x1);
        int sx = x1 < x2 ? 1 : -1;
        int dy = Math.Abs(y2 - y1);
        int sy = y1 < y2 ? 1 : -1;
        // Bresenham's line walk starts with the error at half the dominant delta. For (0,0)→(4,2),
        // dx=4, dy=2 and err=2, and the walk visits (0,0), (1,0), (2,1), (3,1) and (4,2).
        int err = (dx > dy ? dx : -dy) / 2;

        while (true)
        {
            // check boundaries
            if (!OutOfRange(x1) && !OutOfRange(y1))
            {
                this.grid[x1, y1] = true;
            }

            // termination condition
            if (x1 == x2 && y1 == y2)
            {
                break;
            }

            // Both branches can fire in one step, giving a diagonal move. The saved err0 makes the
            // second test use the error from before the first update.
            int err0 = err;
            if (err0 > -dx)
            {
                err -= dy;
                x1 += sx;
            }
            if (err0 < dy)
            {
                err += dx;
                y1 += sy;
            }
        }
    }

    /// <summary>
    /// Compute a anchor position of a leader line from the arrow position (position parameter), to
    /// restrict placement of text labels using a spring simulation.
    /// </summary>
    public Point AllocateLeaderLineWithText(
                    Point position,
                    double labelWidth,
                    double labelHeight,
                    double minRadius,
                    double gcs0screenX,
                    double gcs0screenY)
    {
        if (this.isDegenerate)
        {
            return position;
        }

        int posx = (int)((position.X - this.leftTop!.X) / this.cellWidth);
        int posy = (int)((position.Y - this.rightBottom!.Y) / this.cellHeight);
        int labelCellWidth = (int)Math.Ceiling(labelWidth / this.cellWidth);
        int labelCellHeight = (int)Math.Ceiling(labelHeight / this.cellHeight);

        // An arrow outside the grid allocates nothing and gets its own position back.
        if (posx < 0 || posy < 0 || posx >= SIZE || posy >= SIZE)
        {
            return position;
        }

        // The search starts in the quadrant that faces away from the GCS origin.
        int startPosition = this.FindLabelStartPositionInQuadrantRelativeToGcsOrigin(posy, posx, gcs0screenX, gcs0screenY);
        // Marks the arrow cell so no label block can cover it.
        this.grid[posx, posy] = true;
        // The radius in cells is capped at twice the label height. For example, minRadius 30 with
        // cellWidth 2 gives 15, but a label 5 cells high caps it at 10.
        int raster_relative_radius = Math.Min((int)Math.Ceiling(minRadius / this.cellWidth), labelCellHeight * 2);
        int raster_relative_radius_y = Math.Min((int)Math.Ceiling(minRadius / this.cellHeight), labelCellHeight * 2);
        int nextX = posx;
        int nextY = posy;
        // The result is ignored. On failure nextX and nextY keep the arrow cell, so the anchor
        // becomes that cell's lower-left corner.
        this.FindPosition(ref nextX, ref nextY, raster_relative_radius, raster_relative_radius_y,
            (int)Math.Ceiling(labelWidth / this.cellWidth),
            labelCellHeight, startPosition);

        // Converts the cell index back to the screen position of the cell's lower-left corner.
        return new(
            (nextX * this.cellWidth) + this.leftTop.X,
            (nextY * this.cellHeight) + this.rightBottom.Y);
    }

    /// <summary>
    /// Compute a anchor position of a leader line on the position last stretch line of a weld.
    /// Usual space for the leader line is the weld label.
    /// </summary>
    public Point AllocateLeaderLineForWeld(
                                Point position,
                                double labelWidth,
                                double labelHeight,
                                double minRadius,
                                double gcs0screenX,
                                double gcs0screenY)
    {
        if (this.isDegenerate)
        {
            return position;
        }

        int posx = (int)((position.X - this.leftTop!.X) / this.cellWidth);
        int posy = (int)((position.Y - this.rightBottom!.Y) / this.cellHeight);
        int labelCellWidth = (int)Math.Ceiling(labelWidth / this.cellWidth);
        int labelCellHeight = (int)Math.Ceiling(labelHeight / this.cellHeight);

        if (posx < 0 || posy < 0 || posx >= SIZE || posy >= SIZE)
        {
            return position;
        }

        int startPosition = this.FindLabelStartPositionInQuadrantRelativeToGcsOrigin(posy, posx, gcs0screenX, gcs0screenY);
        this.grid[posx, posy] = true;
        // In weld placement, the label is shifted up by whole label height. Line must thus be also
        // at least label heihgt.
        int raster_relative_radius = Math.Max((int)Math.Ceiling(minRadius / this.cellWidth), labelCellHeight * 2);
        int raster_relative_radius_y = Math.Max((int)Math.Ceiling(minRadius / this.cellHeight), labelCellHeight * 2);
        int nextX = posx;
        // The search starts one label height below the arrow cell.
        int nextY = posy - labelCellHeight;

        // The reserved block is two label heights wider and two label heights tall, leaving room
        // around the weld text.
        if (this.FindPosition(ref nextX, ref nextY, raster_relative_radius, raster_relative_radius_y,
            (int)Math.Ceiling(labelWidth / this.cellWidth) + labelCellHeight * 2,
            labelCellHeight * 2, startPosition))
        {
            nextY = nextY + labelCellHeight;  // Weld text are below anchor. more space up

            return new(
                (nextX * this.cellWidth) + this.leftTop.X,
                (nextY * this.cellHeight) + this.rightBottom.Y);
        }
        else
        {
            // When no quadrant has space, the original position is returned unchanged and nothing
            // beyond the arrow cell is marked.
            return position;
        }
    }

    /// <summary>
    /// Attempts to find space to place the provided dimensions in some of the quadrants.
    /// </summary>
    /// <returns>True if it was successfull.</returns>
    private bool FindPosition(ref int x, ref int y, int relRadiusX, int relRadiusY, int relWidth, int relHeight, int quadrant)
    {
        // Tries the quadrants in turn, and the first that fits wins. x and y change only on
        // success, because FindPositionInQuadrant writes them only when it allocates.
        int[] quadrantOrder = GetQuadrantOrder(quadrant);

        foreach (int q in quadrantOrder)
        {
            if (this.FindPositionInQuadrant(q, ref x, ref y, relRadiusX, relRadiusY, relWidth, relHeight))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// After the start quadrant, it tries the one on the same X side mirrored vertically, then the
    /// horizontal mirror, then the diagonal opposite. Any value other than 2, 3 or 4 uses quadrant
    /// 1's order.
    /// </summary>
    private static int[] GetQuadrantOrder(int quadrant) => quadrant switch
    {
        2 => [2, 3, 1, 4],
        3 => [3, 2, 4, 1],
        4 => [4, 1, 3, 2],
        _ => [1, 4, 2, 3],
    };

    /// <summary>
    /// Attempts to find space to place the provided dimensions in the specified quadrant.
    /// </summary>
    private bool FindPositionInQuadrant(int quadrant, ref int x, ref int y, int relRadiusX, int relRadiusY, int relWidth, int relHeight)
    {
        (int qdirX, int qdirY) = quadrant switch
        {
            1 => (1, 1),
            2 => (-1, 1),
            3 => (-1, -1),
            4 => (1, -1),
            _ => throw new ArgumentOutOfRangeException(nameof(quadrant)),
        };

        // In right-facing quadrants the column offset starts at 1, and in left-facing ones at 0.
        // Only leftward searches try the column exactly half the radius from the arrow.
        int adjust1 = qdirX > 0 ? 1 : 0; // qdirX will never be 0

        // Each pass widens a triangular region of candidates beyond the radius. For x=y=50 in
        // quadrant 1 with both radii 10, the first candidate is (56,61). Later passes revisit
        // earlier cells.
        for (int ix1 = 1; ix1 < SIZE; ix1++)
        {
            // Vertical test sweep
            for (int iy1 = ix1; iy1 >= 1; iy1--)
            {
                int u = y + (qdirY * (iy1 + relRadiusY));

                for (int j1 = adjust1; j1 <= ix1; j1++)
                {
                    int o = x + (qdirX * (j1 + (relRadiusX / 2)));
                    bool bPosOutOfRangeX = OutOfRange(o);
                    bool bPosOutOfRangeY = OutOfRange(u);

                    // A candidate outside on both axes abandons the whole quadrant, even if other
                    // candidates are still inside.
                    if (bPosOutOfRangeX && bPosOutOfRangeY)
                    {
                        return false;
                    }

                    if (!bPosOutOfRangeX && !bPosOutOfRangeY)
                    {
                        // Both the candidate corner and the whole block extending toward +x,+y
                        // from it must be free.
                        if (!this.grid[o, u] && this.CheckLabel(o, u, relWidth, relHeight))
                        {
                            this.AllocateLabel(o, u, relWidth, relHeight);

                            x = o;
                            y = u;

                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Marks an inclusive block of (relWidth+1)×(relHeight+1) cells and skips columns past the
    /// right edge. Rows are not bounds-checked, so this relies on a prior successful CheckLabel
    /// with the same arguments.
    /// </summary>
    private void AllocateLabel(int cX, int cY, int relWidth, int relHeight)
    {
        for (int jy = cY; jy <= cY + relHeight; jy++)
        {
            for (int ix = cX; ix <= cX + relWidth; ix++)
            {
                if (ix < SIZE)
                {
                    this.grid[ix, jy] = true;
                }
            }
        }
    }

    /// <summary>
    /// Verifies that the specified range doesn't collide with any allocated space.
    /// </summary>
    private bool CheckLabel(int cX, int cY, int relWidth, int relHeight)
    {
        for (int jy = cY; jy <= cY + relHeight; jy++)
        {
            // A block running past the top row is rejected.
            if (jy >= SIZE)
            {
                return false;
            }

            for (int ix = cX; ix <= cX + relWidth; ix++)
            {
                // Columns past the right edge are ignored, so a label may overhang the right side.
                if (ix < SIZE && this.grid[ix, jy])
                {
                    return false;
                }
            }
        }

        return true;
    }

    private static bool OutOfRange(int pos) => pos < 0 || pos >= SIZE;

    /// <summary>
    /// Clips the line spanning from [x0, y0] to [x1, y1] so that the resulting line is fully inside the area intended for the grid [0..99]x[0..99].
    /// </summary>
    private static bool ClipLineToGrid(ref double x0, ref double y0, ref double x1, ref double y1)
    {
        // Liang–Barsky clipping: the p and q pairs cover the left, right, bottom and top edges. u1
        // is the latest entry and u2 the earliest exit along the segment.
        double dx = x1 - x0;
        double dy = y1 - y0;
        double[] p = [-dx, dx, -dy, dy];
        double[] q = [x0 - 0, SIZE - 1 - x0, y0 - 0, SIZE - 1 - y0];

        double u1 = 0;
        double u2 = 1;
        for (int i = 0; i < 4; i++)
        {
            if (p[i] == 0)
            {
                // A segment parallel to an edge and outside it cannot intersect the grid.
                if (q[i] < 0)
                {
                    return false;
                }
                continue;
            }

            // For (-10,50)→(110,50), the left edge gives u1=10/120 and the right edge gives
            // u2=109/120, clipping the segment to x from 0 to 99.
            double u = q[i] / p[i];
            if (p[i] < 0)
            {
                if (u > u2) return false;
                if (u > u1) u1 = u;
            }
            else
            {
                if (u < u1) return false;
                if (u < u2) u2 = u;
            }
        }

        // The end point is computed first because both end points derive from the original x0 and
        // y0.
        x1 = x0 + u2 * dx;
        y1 = y0 + u2 * dy;
        x0 = x0 + u1 * dx;
        y0 = y0 + u1 * dy;

        return true;
    }

    private void AllocateRectangle(int x1, int y1, int x2, int y2)
    {
        // Sorts and clamps the bounds. A rectangle entirely outside yields an empty range and
        // marks nothing.
        int jy1 = Math.Max(0, Math.Min(y1, y2));
        int jy2 = Math.Min(SIZE - 1, Math.Max(y1, y2));
        int jx1 = Math.Max(0, Math.Min(x1, x2));
        int jx2 = Math.Min(SIZE - 1, Math.Max(x1, x2));

        for (int jy = jy1; jy <= jy2; jy++)
        {
            for (int ix = jx1; ix <= jx2; ix++)
            {
                this.grid[ix, jy] = true;
            }
        }
    }

    private int FindLabelStartPositionInQuadrantRelativeToGcsOrigin(
                    int relposY,
                    int relposX,
                    double gcs0screenX,
                    double gcs0screenY)
    {
        int relgcs0posx = (int)((gcs0screenX - this.leftTop!.X) / this.cellWidth);
        int relgcs0posy = (int)((gcs0screenY - this.rightBottom!.Y) / this.cellHeight);

        // With Y up, quadrant 1 is upper-right, 2 upper-left, 3 lower-left and 4 lower-right. A
        // position on either axis counts toward the upper or right side.
        return (relposY >= relgcs0posy) ?
                (relposX >= relgcs0posx) ? 1 : 2 :
                (relposX >= relgcs0posx) ? 4 : 3;
    }

    private static bool AreFinite(double a, double b) => double.IsFinite(a) && double.IsFinite(b);
}
