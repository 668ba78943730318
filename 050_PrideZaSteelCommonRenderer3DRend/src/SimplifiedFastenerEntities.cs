using System.Collections.Generic;
using System.Globalization;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.Presentation3D.ViewModels;
using ColorN = System.Drawing.Color;

namespace PrideZa.SteelCommon.Renderer3D.Renderers
{
	/// <summary>
	/// Simplified stand-ins for bolt and anchor bodies, each in one colour:
	///  - the shank and a hook's tail are cylinders with a cross at both ends;
	///  - a head or a nut is a cylinder with a line along its axis.
	/// </summary>
	public static class SimplifiedFastenerEntities
	{
		public static readonly ColorN Color = ColorN.Black;

		/// <summary>Cylinder side count.</summary>
		private const int Slices = 18;

		/// <summary>Half the arm length of a cross as a multiple of the shank radius.</summary>
		private const double CrossLengthPerDiameter = 1.4;

		/// <summary>Length of the axis line drawn from a head's or nut's inner end, as a multiple of its length.</summary>
		private const double AxisLinePerEndLength = 1.4;

		/// <summary>Line weight for the markings.</summary>
		public const float LineWeight = 0.64f;

		/// <summary>Cache key of the shank cylinder.</summary>
		public static string ShankKey(double radius, double length)
		{
			// The diameter, not the radius, goes into the key. Both numbers are rounded to five
			// decimals, so sizes that differ by less than that share one cached mesh.
			return "SIMPLEFASTENER_SHANK_D" + Fmt(radius * 2) + "_L" + Fmt(length);
		}

		/// <summary>
		/// The shank cylinder along +Z from 0 to <paramref name="length"/>, cross at both ends.
		/// </summary>
		public static IEnumerable<Entity> CrossedShank(ViewModel3DBase viewModel, double radius, double length)
		{
			// The mesh is drawn without its edges, so the crosses are the only outline.
			yield return WithoutEdges(Cylinder(radius, length));
			double a = HalfCross(radius);
			// Crosses lie in the XY plane at z = 0 and z = length. With radius 8, each arm runs
			// from -11.2 to 11.2.
			yield return Lines(viewModel,
				-a, 0, 0, a, 0, 0,
				0, -a, 0, 0, a, 0,
				-a, 0, length, a, 0, length,
				0, -a, length, 0, a, length);
		}

		/// <summary>Parts of a fastener: each with its cache key, its Z offset and a factory for its entities.</summary>
		internal static IEnumerable<(string key, double z, System.Func<IEnumerable<Entity>> make)> Parts(ViewModel3DBase viewModel,
			SimplifiedFastenerLayout layout)
		{
			double r = layout.ShankRadius;
			double shankLength = layout.ShankTop - layout.ShankBottom;
			yield return (
				ShankKey(r, shankLength),
				layout.ShankBottom,
				() => CrossedShank(viewModel, r, shankLength));

			// A zero head length adds no part. Through bolts and all anchors have none. The head
			// hangs below the shank bottom because down is true.
			if (layout.HeadLength > 0)
				yield return (
					EndKey(r, layout.HeadLength, true),
					layout.ShankBottom,
					() => End(viewModel, r, layout.HeadLength, true));

			// The nut sits on the shank top and extends upward.
			if (layout.NutLength > 0)
				yield return (
					EndKey(r, layout.NutLength, false),
					layout.ShankTop,
					() => End(viewModel, r, layout.NutLength, false));
		}

		private static string EndKey(double radius, double length, bool down)
		{
			// Direction is part of the key because a head and a nut of the same size are mirrored
			// meshes.
			return $"SIMPLEFASTENER_END_D{Fmt(radius * 2)}_H{Fmt(length)}_{(down ? "DOWN" : "UP")}";
		}

		/// <summary>
		/// A head or a nut: cylinder of the given length from 0 up, or from -<paramref name="length"/> to 0 when
		/// <paramref name="down"/>, plus a line along the axis from 0 to <see cref="AxisLinePerEndLength"/> times the length
		/// on the same side.
		/// </summary>
		internal static IEnumerable<Entity> End(ViewModel3DBase viewModel, double radius, double length, bool down)
		{
			var mesh = Cylinder(radius, length);
			double axisEnd = AxisLinePerEndLength * length;
			if (down)
			{
				mesh.Translate(0, 0, -length);
				axisEnd = -axisEnd;
			}
			yield return WithoutEdges(mesh);
			yield return Lines(viewModel, 0, 0, 0, 0, 0, axisEnd);
		}

		internal static string BendKey(double radius, AnchorBend bend)
		{
			return $"SIMPLEFASTENER_BEND_D{Fmt(radius * 2)}_R{Fmt(bend.Radius)}_Z{Fmt(bend.ArcStart)}";
		}

		internal static string TailKey(double radius, double length)
		{
			return "SIMPLEFASTENER_TAIL_D" + Fmt(radius * 2) + "_L" + Fmt(length);
		}

		/// <summary>Straight tail laid along -X with a cross at both ends.</summary>
		internal static IEnumerable<Entity> CrossedTail(ViewModel3DBase viewModel, double radius, double length)
		{
			var tail = Cylinder(radius, length);
			// A turn of -90° about Y takes +Z to -X, so the tail runs from x = 0 to x = -length.
			tail.Rotate(-System.Math.PI / 2, Vector3D.AxisY);
			yield return WithoutEdges(tail);

			double a = HalfCross(radius);
			// After the turn, the crosses lie in the YZ plane at x = 0 and x = -length.
			yield return Lines(viewModel,
				0, -a, 0, 0, a, 0,
				0, 0, -a, 0, 0, a,
				-length, -a, 0, -length, a, 0,
				-length, 0, -a, -length, 0, a);
		}

		private static double HalfCross(double radius)
		{
			return CrossLengthPerDiameter * radius;
		}

		private static Mesh Cylinder(double radius, double length)
		{
			return Mesh.CreateCylinder(radius, length, Slices, Mesh.natureType.RichSmooth);
		}

		internal static MeshWithEdge WithoutEdges(Mesh mesh)
		{
			return new MeshWithEdge(mesh, (Line[])null, false) { LightWeight = true };
		}

		/// <summary>
		/// Segments through the given points in XYZ triples, as one entity.
		/// </summary>
		private static IdeaFastPointCloud Lines(ViewModel3DBase viewModel, params double[] segmentEnds)
		{
			// Coordinates are narrowed to float, so very large or very fine values lose precision.
			return new IdeaFastPointCloud(viewModel, System.Array.ConvertAll(segmentEnds, c => (float)c))
			{
				DrawingStyle = devDept.Eyeshot.Entities.PointCloud.drawingStyleType.Lines,
			};
		}

		private static string Fmt(double value)
		{
			// Invariant culture keeps keys the same under any locale. For example, 12.3456789
			// becomes "12.34568" and 16 becomes "16".
			return value.ToString("0.#####", CultureInfo.InvariantCulture);
		}
	}
}
