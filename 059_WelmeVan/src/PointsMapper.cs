/*
 * Groups point indices into a grid of vertical strips along X, each strip split into cells along
 * Y, so a coordinate can be mapped to the short list of points near it. Initialize builds the grid
 * from the points' bounding box, then puts each point index into a cell through GetBoundaryList,
 * which also grows the grid when a coordinate falls outside it. X and Y bounds are widened by the
 * tolerance. InitializePointMatrix fills a separate dense integer matrix, one slot per 0.001
 * units, from the same points.
 */
using System;
using System.Collections.Generic;
using CI.Geometry3D;


partial class PointsMapper
{
	int elemX = 30;
	int elemY = 30;
	private IList<IPoint3D> points;
	/// <summary>
	/// Strips are kept in X order, each as (start X, end X, cells), and each cell is (start Y, end
	/// Y, point indices); GetBoundaryList keeps both levels ordered by inserting at the front or
	/// appending at the end.
	/// </summary>
	private List<Tuple<double, double, List<Tuple<double, double, List<int>>>>> map;
	private double elementSize;
	private double tolerance;

	private double xLimit;
	private double yLimit;
	private double deltaX;
	private double deltaY;
	private double scaleFactor;
	private int zeroIndexGuard;
	private int[,] pointMatrix;

	public PointsMapper(IList<IPoint3D> points, double elementSize, double tolerance)
	{
		Initialize(points, elementSize, tolerance);
	}

	public int GetPointIndex(double x, double y)
	{
		return GetPointBase(x, y, true);
	}

	public int GetPointId(double x, double y)
	{
		return GetPointBase(x, y, false);
	}

	/// <summary>
	/// Creates strips or cells first if (x, y) lies outside the grid; repeated indices are appended
	/// again, not merged.
	/// </summary>
	public void AddPointIndex(double x, double y, int inx)
	{
		GetBoundaryList(x, y).Add(inx);
	}

	void Initialize(IList<IPoint3D> points, double elementSize, double tolerance)
	{
		this.elemX = 20;
		this.elemY = 20;
		this.points = points;
		this.elementSize = elementSize;
		this.tolerance = tolerance;
		this.map = new List<Tuple<double, double, List<Tuple<double, double, List<int>>>>>();

		int count = points.Count;
		// With no points the map stays empty, and GetBoundaryList later builds the first strip at
		// the first coordinate it receives.
		if (count < 1)
		{
			return;
		}

		double minX = double.MaxValue;
		double maxX = double.MinValue;
		double minY = double.MaxValue;
		double maxY = double.MinValue;
		for (int i = 0; i < count; i++)
		{
			IPoint3D? point = points[i];
			if (point.X > maxX)
			{
				maxX = point.X;
			}

			if (point.X < minX)
			{
				minX = point.X;
			}

			if (point.Y > maxY)
			{
				maxY = point.Y;
			}

			if (point.Y < minY)
			{
				minY = point.Y;
			}
		}

		double stripWidth = (double)elemX * elementSize;
		double cellHeight = (double)elemY * elementSize;
		double xPos = minX;
		// Example: elementSize 0.1 gives 2.0-wide strips, so minX 0 and maxX 5 give strips [0,2],
		// [2,4] and [4,6]. If all points share one X, no strip is made here and the loop below
		// creates strips through GetBoundaryList.
		if (minX < maxX)
		{
			while (!Equal(xPos, maxX))
			{
				double nextX = xPos + stripWidth;
				Tuple<double, double, List<Tuple<double, double, List<int>>>>? strip = new Tuple<double, double, List<Tuple<double, double, List<int>>>>(xPos, nextX, new List<Tuple<double, double, List<int>>>());
				double yPos = minY;
				if (minY < maxY)
				{
					while (!Equal(yPos, maxY))
					{
						double nextY = yPos + cellHeight;
						Tuple<double, double, List<int>>? cell = new Tuple<double, double, List<int>>(yPos, nextY, new List<int>());
						strip.Item3.Add(cell);
						yPos = nextY;
						if (yPos >= maxY)
						{
							break;
						}
					}
				}

				map.Add(strip);
				xPos = nextX;
				if (xPos >= maxX)
				{
					break;
				}
			}
		}

		// Strips and cells are searched from the lowest bound, so a point on a shared edge goes
		// into the lower strip or cell.
		for (int j = 0; j < count; j++)
		{
			IPoint3D? point = points[j];
			double y = point.Y;
			double x = point.X;
			GetBoundaryList(x, y).Add(j);
		}
	}
	/// <summary>
	/// Shifts each point by the minimum X and Y and scales by 1000, so a 2 by 1 bounding box gives
	/// a 2001 by 1001 matrix.
	/// </summary>
	void InitializePointMatrix(IList<IPoint3D> points)
	{
		int count = points.Count;
		if (count < 1)
		{
			return;
		}

		scaleFactor = 1000.0;
		zeroIndexGuard = 1000;
		SetPointMatrixOffset(points, count);
		SetPointMatrixUpperLimits(points, count);
		int sizeX = (int)Math.Round(scaleFactor * (xLimit - deltaX), MidpointRounding.AwayFromZero);
		int sizeY = (int)Math.Round(scaleFactor * (yLimit - deltaY), MidpointRounding.AwayFromZero);
		pointMatrix = new int[sizeX + 1, sizeY + 1];
		for (int i = 0; i < count; i++)
		{
			IPoint3D? point = points[i];
			int indexX = (int)Math.Round(scaleFactor * (point.X - deltaX), MidpointRounding.AwayFromZero);
			int indexY = (int)Math.Round(scaleFactor * (point.Y - deltaY), MidpointRounding.AwayFromZero);
			// Stores the index plus 1000, so a slot left at its default 0 holds no point; two
			// points that round to one slot keep only the later index.
			pointMatrix[indexX, indexY] = zeroIndexGuard + i;
		}
	}

	void SetPointMatrixOffset(IList<IPoint3D> points, int size)
	{
		deltaX = double.MaxValue;
		deltaY = double.MaxValue;
		for (int i = 0; i < size; i++)
		{
			IPoint3D? point = points[i];
			if (point.X < deltaX)
			{
				deltaX = point.X;
			}

			if (point.Y < deltaY)
			{
				deltaY = point.Y;
			}
		}
	}

	void SetPointMatrixUpperLimits(IList<IPoint3D> points, int size)
	{
		xLimit = double.MinValue;
		yLimit = double.MinValue;
		for (int i = 0; i < size; i++)
		{
			IPoint3D point = points[i];
			if (point.X > xLimit)
			{
				xLimit = point.X;
			}

			if (point.Y > yLimit)
			{
				yLimit = point.Y;
			}
		}
	}

	/// <summary>
	/// Uses the same shift, scale and rounding as InitializePointMatrix, so it returns the slot
	/// where that method stored a point at pos.
	/// </summary>
	int Convert2PointMatrixIndex(double pos, double delta)
	{
		int index = (int)Math.Round(scaleFactor * (pos - delta), MidpointRounding.AwayFromZero);
		return index;
	}

	/// <summary>
	/// Returns the live index list of the cell holding (x, y). The first strip whose widened bounds
	/// contain x is chosen. If none of its cells covers y, cells of standard height are added below
	/// or above that strip alone. If no strip contains x, whole strips are added at the left or
	/// right edge.
	/// </summary>
	List<int> GetBoundaryList(double x, double y)
	{
		double minX = double.MaxValue;
		double maxX = double.MinValue;
		if (map.Count > 0)
		{
			for (int i = 0; i < map.Count; i++)
			{
				var strip = map[i];

				// With a positive tolerance, this holds when x lies strictly between start minus
				// tolerance and end plus tolerance.
				bool insideX = (x > strip.Item1 || strip.Item1 - x < tolerance)
					&& (!(x > strip.Item2) || x - strip.Item2 < tolerance);
				if (!insideX)
				{
					if (strip.Item2 > maxX)
					{
						maxX = strip.Item2;
					}

					if (strip.Item1 < minX)
					{
						minX = strip.Item1;
					}

					continue;
				}

				double minY = double.MaxValue;
				double maxY = double.MinValue;
				for (int j = 0; j < strip.Item3.Count; j++)
				{
					var cell = strip.Item3[j];

					bool insideY = (y > cell.Item1 || cell.Item1 - y < tolerance)
						&& (!(y > cell.Item2) || y - cell.Item2 < tolerance);
					if (insideY)
					{
						return cell.Item3;
					}

					if (cell.Item2 > maxY)
					{
						maxY = cell.Item2;
					}

					if (cell.Item1 < minY)
					{
						minY = cell.Item1;
					}
				}

				double rowHeight = elementSize * (double)elemY;
				if (strip.Item3.Count == 0)
				{
					Tuple<double, double, List<int>> firstCell = new Tuple<double, double, List<int>>(y, rowHeight + y, new List<int>());
					strip.Item3.Add(firstCell);
					return firstCell.Item3;
				}

				// Example: cells span 10 to 20, height 2, y = 6.5: [8,10] and then [6,8] are
				// inserted at the front, and [6,8] is returned.
				if (y < minY)
				{
					double yPos = minY;
					while (yPos > y && !Equal(yPos, y))
					{
						double nextY = yPos - rowHeight;
						Tuple<double, double, List<int>>? item = new Tuple<double, double, List<int>>(nextY, yPos, new List<int>());
						strip.Item3.Insert(0, item);
						yPos = nextY;
					}

					return strip.Item3[0].Item3;
				}
				else
				{
					double yPos = maxY;
					while (yPos < y && !Equal(yPos, y))
					{
						double nextY = yPos + rowHeight;
						Tuple<double, double, List<int>>? item = new Tuple<double, double, List<int>>(yPos, nextY, new List<int>());
						strip.Item3.Add(item);
						yPos = nextY;
					}

					return strip.Item3[strip.Item3.Count - 1].Item3;
				}
			}
		}

		double size = elementSize;
		double stripWidth = (double)elemX * size;
		double cellHeight = (double)elemY * size;
		if (map.Count == 0)
		{
			Tuple<double, double, List<Tuple<double, double, List<int>>>> firstStrip = new Tuple<double, double, List<Tuple<double, double, List<int>>>>(x, stripWidth + x, new List<Tuple<double, double, List<int>>>());
			Tuple<double, double, List<int>> firstCell = new Tuple<double, double, List<int>>(y, cellHeight + y, new List<int>());
			firstStrip.Item3.Add(firstCell);
			map.Add(firstStrip);
			return firstCell.Item3;
		}

		// Example: strips start at minX 0, width 2, x = -3: [-2,0] and then [-4,-2] are inserted,
		// and the cell of [-4,-2] is returned.
		if (x < minX)
		{
			double leftX = minX;
			Tuple<double, double, List<int>> leftCell = null;
			if (minX > x)
			{
				while (!Equal(leftX, x))
				{
					double nextX = leftX - stripWidth;
					Tuple<double, double, List<Tuple<double, double, List<int>>>>? newStrip = new Tuple<double, double, List<Tuple<double, double, List<int>>>>(nextX, leftX, new List<Tuple<double, double, List<int>>>());
					leftCell = new Tuple<double, double, List<int>>(y, cellHeight + y, new List<int>());
					newStrip.Item3.Add(leftCell);
					map.Insert(0, newStrip);
					leftX = nextX;
					if (leftX <= x)
					{
						break;
					}
				}
			}

			return leftCell.Item3;
		}

		double rightX = maxX;
		Tuple<double, double, List<int>> rightCell = null;
		if (maxX < x)
		{
			while (!Equal(rightX, x))
			{
				double nextX = rightX + stripWidth;
				Tuple<double, double, List<Tuple<double, double, List<int>>>>? newStrip = new Tuple<double, double, List<Tuple<double, double, List<int>>>>(rightX, nextX, new List<Tuple<double, double, List<int>>>());
				rightCell = new Tuple<double, double, List<int>>(y, cellHeight + y, new List<int>());
				newStrip.Item3.Add(rightCell);
				map.Add(newStrip);
				rightX = nextX;
				if (rightX >= x)
				{
					break;
				}
			}
		}

		return rightCell.Item3;
	}

	/// <summary>
	/// True when the values differ by less than tolerance, in either order.
	/// </summary>
	bool Equal(double val1, double val2)
	{
		if (val1 > val2)
		{
			byte valid = (byte)((val1 - val2 < tolerance) ? 1 : 0);
			return valid != 0;
		}
		else
		{
			byte valid = (byte)((val2 - val1 < tolerance) ? 1 : 0);
			return valid != 0;
		}
	}

	/// <summary>
	/// True when val1 is below val2 or above it by less than tolerance.
	/// </summary>
	bool LesserOrEqual(double val1, double val2)
	{
		if (val1 > val2)
		{
			byte valid = (byte)((val1 - val2 < tolerance) ? 1 : 0);
			return valid != 0;
		}

		return true;
	}

	/// <summary>
	/// True when val1 is above val2 or below it by less than tolerance.
	/// </summary>
	bool GreaterOrEqual(double val1, double val2)
	{
		if (val1 > val2)
		{
			return true;
		}

		byte valid = (byte)((val2 - val1 < tolerance) ? 1 : 0);
		return valid != 0;
	}
};
