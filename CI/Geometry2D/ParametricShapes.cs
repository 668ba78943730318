using System.Collections.Generic;

namespace CI.Geometry2D
{
	/// <summary>
	/// Base of the parametric region shapes: the outline is built from the dimensions and placed so
	/// that the centroid lies at (0, 0).
	/// </summary>
	public abstract class ParametricShape2D : Region2D
	{
		/// <summary>Rebuilds the outline from the dimensions and centres it on the centroid.</summary>
		protected void Rebuild()
		{
			Outline = BuildOutline();
			var centroid = OutlineBuilder.Centroid(this);
			OutlineBuilder.Move(this, -centroid.X, -centroid.Y);
		}

		/// <summary>The outline for the current dimensions, anywhere in the plane.</summary>
		protected abstract IPolyLine2D BuildOutline();
	}

	/// <summary>
	/// A solid rectangle.
	/// </summary>
	public class Rectangle2D : ParametricShape2D
	{
		/// <summary>A rectangle of the given width (along y) and height (along z).</summary>
		public Rectangle2D(double width, double height)
		{
			Width = width;
			Height = height;
			Rebuild();
		}

		/// <summary>Width.</summary>
		public double Width { get; }

		/// <summary>Height.</summary>
		public double Height { get; }

		/// <inheritdoc/>
		protected override IPolyLine2D BuildOutline()
			=> OutlineBuilder.Polygon((0, 0), (Width, 0), (Width, Height), (0, Height));
	}

	/// <summary>
	/// A T: a top flange of the full width on a centred web.
	/// </summary>
	public class ShapeT : ParametricShape2D
	{
		/// <summary>A T of the given width, height, web width and flange depth.</summary>
		public ShapeT(double width, double height, double wallWidth, double topFlangeWidth)
		{
			Width = width;
			Height = height;
			WallWidth = wallWidth;
			TopFlangeWidth = topFlangeWidth;
			Rebuild();
		}

		/// <summary>Width of the flange.</summary>
		public double Width { get; }

		/// <summary>Total height.</summary>
		public double Height { get; }

		/// <summary>Width of the web.</summary>
		public double WallWidth { get; }

		/// <summary>Depth (thickness) of the top flange.</summary>
		public double TopFlangeWidth { get; }

		/// <inheritdoc/>
		protected override IPolyLine2D BuildOutline()
		{
			double w = WallWidth / 2, b = Width / 2, hw = Height - TopFlangeWidth;
			return OutlineBuilder.Polygon((-w, 0), (w, 0), (w, hw), (b, hw), (b, Height), (-b, Height), (-b, hw), (-w, hw));
		}
	}

	/// <summary>
	/// An L: a vertical leg on the left and a horizontal leg at the bottom.
	/// </summary>
	public class ShapeL : ParametricShape2D
	{
		/// <summary>An L of height <paramref name="h"/>, width <paramref name="b"/>, bottom leg thickness <paramref name="th"/> and vertical leg thickness <paramref name="sh"/>.</summary>
		public ShapeL(double h, double b, double th, double sh)
		{
			H = h;
			B = b;
			Th = th;
			Sh = sh;
			Rebuild();
		}

		/// <summary>Height.</summary>
		public double H { get; }

		/// <summary>Width.</summary>
		public double B { get; }

		/// <summary>Thickness of the horizontal leg.</summary>
		public double Th { get; }

		/// <summary>Thickness of the vertical leg.</summary>
		public double Sh { get; }

		/// <inheritdoc/>
		protected override IPolyLine2D BuildOutline()
			=> OutlineBuilder.Polygon((0, 0), (B, 0), (B, Th), (Sh, Th), (Sh, H), (0, H));
	}

	/// <summary>
	/// An I with flanges of their own widths and thicknesses and optional haunches between the
	/// flanges and the web: each haunch runs from the flange tip down (or up) the given depth to the
	/// web face.
	/// </summary>
	public class ShapeIBase : ParametricShape2D
	{
		/// <summary>An I of the given dimensions.</summary>
		public ShapeIBase(double bh, double bs, double h, double th, double ts, double tw, double tfh, double bfh)
		{
			Bh = bh;
			Bs = bs;
			H = h;
			Th = th;
			Ts = ts;
			Tw = tw;
			Tfh = tfh;
			Bfh = bfh;
			Rebuild();
		}

		/// <summary>Width of the top flange.</summary>
		public double Bh { get; }

		/// <summary>Width of the bottom flange.</summary>
		public double Bs { get; }

		/// <summary>Total height.</summary>
		public double H { get; }

		/// <summary>Thickness of the top flange.</summary>
		public double Th { get; }

		/// <summary>Thickness of the bottom flange.</summary>
		public double Ts { get; }

		/// <summary>Thickness of the web.</summary>
		public double Tw { get; }

		/// <summary>Depth of the haunch below the top flange.</summary>
		public double Tfh { get; }

		/// <summary>Depth of the haunch above the bottom flange.</summary>
		public double Bfh { get; }

		/// <inheritdoc/>
		protected override IPolyLine2D BuildOutline()
		{
			double w = Tw / 2, bt = Bh / 2, bb = Bs / 2;
			var corners = new List<(double X, double Y)>
			{
				(-bb, 0), (bb, 0), (bb, Ts),
			};

			// Right side, going up.
			corners.Add((w, Ts + Bfh));
			corners.Add((w, H - Th - Tfh));
			corners.Add((bt, H - Th));
			corners.Add((bt, H));
			corners.Add((-bt, H));
			corners.Add((-bt, H - Th));
			corners.Add((-w, H - Th - Tfh));
			corners.Add((-w, Ts + Bfh));
			corners.Add((-bb, Ts));
			return OutlineBuilder.Polygon(corners.ToArray());
		}
	}
}
