using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using PrideZa.Common.Presentation3D.Extensions;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;

namespace PrideZa.ModelCoordinator.Renderer
{
	internal static class ForceDiagrams
	{
		// the two physical parts that make up a diagram: the curve through the minima and the curve through the maxima
		private const int MinimaPart = 0;
		private const int MaximaPart = 1;
		// forces smaller than this are treated as zero
		private const double NoForce = 1e-8;
		// shown just like every other model coordinator item - visible and either selected or nothing is
		public static bool Drawn(ViewModel3DBase item, bool anythingSelected)
			=> !item.IsHidden && (item.IsSelected || !anythingSelected) && item.Layer.Visible;

		public static bool AnySelected(params ReadOnlySpan<IEnumerable<ViewModel3DBase>> items)
		{
			foreach (var list in items)
			{
				if (list.Any(item => item.IsSelected))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sections of every member count towards one shared maximum, so all members are drawn at
		/// the same scale.
		/// </summary>
		public static void Describe(Description description, AdapterContext context,
			IReadOnlyList<Element> elements, InternalForcesLabels labels, double scale, CategoryMask categories)
		{
			// This stays negative infinity when no member has any section, and is handed to Fit as
			// such.
			var maximum = double.NegativeInfinity;
			foreach (var element in elements)
			{
				foreach (var section in element.Forces.Elements)
				{
					// Magnitudes are used, so a large negative force sizes the diagrams as much as
					// a positive one.
					maximum = Math.Max(maximum, Math.Abs(section.Force));
				}
			}

			// One Diagram serves both passes, so its label counter runs on from the minima into
			// the maxima and no label id repeats.
			var diagram = new Diagram(description, elements, labels, scale * ForceDiagramScale.Fit(maximum), categories);
			Line(description, context, MinimaPart, diagram.Draw(minima: true), InternalForcesColors.Minima, categories);
			Line(description, context, MaximaPart, diagram.Draw(minima: false), InternalForcesColors.Maxima, categories);
		}

		private static void Line(Description description, AdapterContext context, int id, Point3D[] points, Color color, CategoryMask categories)
			=> description.Part(id, LinesKey(points), points, BuildLines, CoordinateSystem.Default,
				ColorVectors.Of(color), categories, context.Line(1f), SizeOnScreen.Default, true, true);

		// every vertex is a float triple, so the key is the list and nothing else
		private static MeshKey LinesKey(Point3D[] points)
		{
			var key = new MeshKeyBuilder("force diagram");
			key.Add(points.Length);
			foreach (var point in points)
			{
				MeshKeys.Add(ref key, point);
			}
			return key.Build();
		}

		/// <summary>
		/// Draw always appends points two at a time, so the index list has an even length.
		/// Coordinates narrow to float here.
		/// </summary>
		private static MeshData BuildLines(Point3D[] points)
			=> MeshData.Lines(points.Select(point => new Vector3((float)point.X, (float)point.Y, (float)point.Z)).ToArray(),
				Enumerable.Range(0, points.Length).Select(index => (uint)index).ToArray());

		// one member: its coordinate system, the point at a share along its centre line, the outward
		// direction and its internal force
		public readonly record struct Element(CoordinateSystem Lcs, Func<double, Point3D> At, Vector3D Outward,
			InternalForceViewModel Forces)
		{
			// a force on the y axis is drawn out along local z, every other one along local y
			public static Element Along(CoordinateSystem lcs, LineSegment3D segment, InternalForceViewModel forces)
				=> new(lcs,
					share => segment.StartPoint + (segment.EndPoint - segment.StartPoint) * share,
					forces.Axis == LoadAxis.Y ? new(0, 0, 1) : new(0, 1, 0),
					forces);
		}

		// one classic internal-force diagram of a member: the curve out of it at every reference of the force,
		// and - with the labels shown - the extremes
		private sealed class Diagram
		{
			private readonly Description description;
			private readonly IReadOnlyList<Element> elements;
			private readonly InternalForcesLabels labels;
			private readonly double scale;
			private readonly CategoryMask categories;
			private int _nextLabel;

			public Diagram(Description description, IReadOnlyList<Element> elements, InternalForcesLabels labels,
				double scale, CategoryMask categories)
			{
				this.description = description;
				this.elements = elements;
				this.labels = labels;
				this.scale = scale;
				this.categories = categories;
			}

			public Point3D[] Draw(bool minima)
			{
				var points = new List<Point3D>();
				foreach (var (lcs, at, outward, forces) in elements)
				{
					// This steps force times scale along the member's outward direction in local
					// coordinates, then maps the result to global.
					Point3D OutAt(double share, double force) => lcs.ToGlobal(at(share) + outward * force * scale, true);
					Point3D Tip(ForceElementViewModel section) => OutAt(section.RelativePosition, section.Force);

					// These are declared per member, so tips never join across members and each
					// member finds its own extremes.
					ForceElementViewModel? smallest = null, largest = null, previous = null;
					var previousCoincides = false;
					// Sections at one position form one group. GroupBy keeps the order in which
					// positions first appear and nothing sorts here, so the curve joins positions
					// in the order the sections arrive.
					foreach (var group in forces.Elements.GroupBy(section => section.RelativePosition))
					{
						var lowest = group.OrderBy(x => x.Force).First();
						// In the minima pass both hold the lowest force, so everything below
						// follows the minimum.
						var highest = minima ? lowest : group.OrderByDescending(x => x.Force).First();

						// An extreme starts only once a force passes NoForce on its side. After
						// that only a force beyond it by more than 1e-10 replaces it, so a member
						// whose forces are all near zero gets no extreme label.
						if (smallest is null && highest.Force < -NoForce)
						{
							smallest = highest;
						}
						else if (smallest is not null && smallest.Force.IsGreater(highest.Force, 1e-10))
						{
							smallest = highest;
						}

						if (largest is null && highest.Force > NoForce)
						{
							largest = highest;
						}
						else if (largest is not null && largest.Force.IsLesser(highest.Force, 1e-10))
						{
							largest = highest;
						}

						var tip = Tip(highest);
						// the maxima rise from the minima where those lie above zero, everything else from zero
						var baseForce = minima ? 0 : Math.Max(0, lowest.Force);
						// Maxima pass: minimum 3 and maximum 5 give a stroke from 3 to 5, and
						// minimum -2 and maximum 4 a stroke from 0 to 4. A maximum at or below the
						// base draws no stroke.
						if (minima || highest.Force.IsGreater(baseForce, 1e-10))
						{
							points.Add(OutAt(group.Key, baseForce));
							points.Add(tip);
						}

						// join the tips, except between two positions in a row where the minimum and maximum coincide
						var coincides = !minima && highest.Force.IsEqual(lowest.Force, 1e-10);
						if (previous is not null && !(coincides && previousCoincides))
						{
							points.Add(Tip(previous));
							points.Add(tip);
						}

						// All labels the drawn value at every position. Extremes waits for the
						// loop to end and labels only the extremes it found.
						if (labels == InternalForcesLabels.All)
						{
							Label(forces, highest, tip);
						}
						previous = highest;
						previousCoincides = coincides;
					}

					if (labels == InternalForcesLabels.Extremes)
					{
						if (smallest is not null)
						{
							Label(forces, smallest, Tip(smallest));
						}
						if (largest is not null)
						{
							Label(forces, largest, Tip(largest));
						}
					}
				}
				return points.ToArray();
			}

			/// <summary>
			/// The counter spans every member and both passes.
			/// </summary>
			private void Label(InternalForceViewModel forces, ForceElementViewModel section, Point3D at)
				=> description.Label(_nextLabel++, forces.LabelOf(section), SceneLabels.Forces, false, at,
					SceneLabels.ForcesStyle, categories, true);
		}
	}
}
