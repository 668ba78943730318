/*
 * Turns a 3D polyline into a line-drawn point cloud entity. The curve is first flattened into
 * straight lines. Continuous lines keep each line whole, while other line types are cut into
 * dashes by a repeating pattern. The resulting coordinates are packed into one flat float array.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using IdeaVector3D = PrideZa.Geometry.Vector3D;

namespace PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;

/// <summary>
/// Factory of <see cref="PointCloud"/> from <see cref="PolyLine3D"/>.
/// </summary>
public class PolyLineToPointCloudFactory
{
    /// <summary>
    /// Overload without a line stipple.
    /// </summary>
    public static IEnumerable<Entity> CreateRefLine(ViewModel3DBase viewModel, IdeaLineType lineType, PolyLine3D polyLine)
	{
		return CreateRefLine(viewModel, lineType, polyLine, null);
	}

	/// <summary>
	/// Positive entries are drawn dash lengths and negative entries are gap lengths. Continuous and
	/// unknown types give the single dash [1].
	/// </summary>
	private static double[] GetPattern(IdeaLineType lineType)
	{
		switch (lineType)
		{
			case IdeaLineType.dotDash:return new double[]
				{
					0.1,
					-0.05,
					0.01,
					-0.05
				};
			case IdeaLineType.dashed:return new double[]
				{
					0.1,
					-0.05
				};
			case IdeaLineType.continuous:
			default:return [1];
		}
	}

	/// <summary>
	/// Adds six floats for each dash: the start point's xyz, then the end point's xyz. The pattern
	/// restarts at index 0 for every line passed in.
	/// </summary>
	private static void CreateDashedPointLine(CoordinateSystem lcs, Point3D start, Point3D end, double[] pattern, List<float> targetList)
	{
		IdeaVector3D direction = end - start;
		double totalLength = direction.Magnitude;
		direction = direction.Normalize;
		double currentPos = 0.0;
		int patternIdx = 0;

		while (currentPos < totalLength)
		{
			double segmentLength = pattern[patternIdx++];
			// Wraps the index so the pattern repeats until the line is used up.
			patternIdx %= pattern.Length;

			if (segmentLength > 0)
			{
				double endPos = System.Math.Min(currentPos + segmentLength, totalLength);

				Point3D p1 = start + direction * currentPos;
				Point3D p2 = start + direction * endPos;

				targetList.Add((float)p1.X);
				targetList.Add((float)p1.Y);
				targetList.Add((float)p1.Z);
				targetList.Add((float)p2.X);
				targetList.Add((float)p2.Y);
				targetList.Add((float)p2.Z);
			}

			// Math.Abs lets the negative gap entries still move the position forward.
			currentPos += System.Math.Abs(segmentLength);
		}
	}

	public static IEnumerable<Entity> CreateRefLine(ViewModel3DBase viewModel, IdeaLineType lineType, PolyLine3D polyLine, ushort? lineStipple)
	{
		CompositeCurve curve = polyLine.ToCurve(true);
		// A null curve yields no entity at all.
		if (curve != null)
		{
            Line[] lines = curve.ConvertToLinearPath(0.1, 0.1).ConvertToLines();
			float[] list;

			// Continuous lines skip the pattern, and each straight line becomes one start/end
			// pair.
			if (lineType == IdeaLineType.continuous)
			{
				// There is no dash pattern in eyeshot. Line has to be defined as segments
				// https://www.devdept.com/articles/2022/10/Fixing-Variable-AND-constant-Thickness-and-Long-NURBS-Rendering-Perfomance.html
				list = new float[lines.Length * 2 * 3]; // lines * 2 points * dimension
				int i = 0;
				foreach (Line l in lines)
				{
					list[i++] = (float)l.StartPoint.X;
					list[i++] = (float)l.StartPoint.Y;
					list[i++] = (float)l.StartPoint.Z;
					list[i++] = (float)l.EndPoint.X;
					list[i++] = (float)l.EndPoint.Y;
					list[i++] = (float)l.EndPoint.Z;
				}
			}
			else
			{
				var targetList = new List<float>();
				double[] pattern = GetPattern(lineType);
				foreach (Line l in lines)
				{
					CreateDashedPointLine(viewModel.LCS, l.StartPoint.ToIdea(), l.EndPoint.ToIdea(), pattern, targetList);
				}

				list = targetList.ToArray();
			}

			// The array holds six floats for each segment, and the cloud is drawn in Line style.
			var fastPointCloud = new IdeaFastPointCloud(viewModel, list){LineStipple = lineStipple};
			fastPointCloud.DrawingStyle = PointCloud.drawingStyleType.Line;
			yield return fastPointCloud;
		}
	}
}
