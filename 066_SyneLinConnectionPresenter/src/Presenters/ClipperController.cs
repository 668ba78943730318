using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry2D;
using Clipper2Lib;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>
	/// Boolean operations on two 2D regions (outline with openings) through Clipper: the regions are discretised,
	/// scaled to integers by <c>scale</c>, clipped, and the resulting points rounded to <c>decimals</c> places.
	/// </summary>
	public class ClipperController
	{
		private readonly IRegion2D subject;
		private readonly IRegion2D clip;
		private readonly int decimals;
		private readonly double scale;
		private readonly bool preserveCollinear;

		public ClipperController(IRegion2D subject, IRegion2D clip, int decimals, double scale, bool preserveCollinear)
		{
			this.subject = subject;
			this.clip = clip;
			this.decimals = decimals;
			this.scale = scale;
			this.preserveCollinear = preserveCollinear;
		}

		/// <summary>The regions both regions cover, each outer boundary with the holes inside it.</summary>
		public IList<IRegion2D> Intersection()
		{
			var clipper = new Clipper64 { PreserveCollinear = preserveCollinear };
			clipper.AddSubject(ToPaths(subject));
			clipper.AddClip(ToPaths(clip));
			var tree = new PolyTree64();
			clipper.Execute(ClipType.Intersection, FillRule.EvenOdd, tree);

			var regions = new List<IRegion2D>();
			CollectOuters(tree, regions);
			return regions;
		}

		private void CollectOuters(PolyPathBase node, List<IRegion2D> regions)
		{
			foreach (PolyPath64 outer in node)
			{
				var region = new Region2D { Outline = ToPolyline(outer.Polygon) };
				foreach (PolyPath64 hole in outer)
				{
					region.Openings.Add(ToPolyline(hole.Polygon));
					// islands inside a hole are outer boundaries of their own
					CollectOuters(hole, regions);
				}

				regions.Add(region);
			}
		}

		private Paths64 ToPaths(IRegion2D region)
		{
			var paths = new Paths64();
			if (region?.Outline == null)
				return paths;
			foreach (IPolyLine2D ring in new[] { region.Outline }.Concat(region.Openings))
			{
				var path = new Path64();
				foreach (var p in OutlineBuilder.Discretize(ring))
					path.Add(new Point64((long)Math.Round(p.X * scale), (long)Math.Round(p.Y * scale)));
				paths.Add(path);
			}

			return paths;
		}

		private PolyLine2D ToPolyline(Path64 path)
			=> OutlineBuilder.Polygon(path.Select(p => (Math.Round(p.X / scale, decimals), Math.Round(p.Y / scale, decimals))).ToArray());
	}
}
