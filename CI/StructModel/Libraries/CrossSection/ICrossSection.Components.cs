using System;
using System.Collections.Generic;
using System.Windows;
using CI.Geometry2D;
using CI.StructModel.Libraries.Material;

namespace CI.StructModel.Libraries.CrossSection
{
	public partial interface ICrossSection
	{
		/// <summary>The components: regions of one material each, in the section's plane.</summary>
		CssComponentCollection Components { get; }

		/// <summary>The welds between the plates of a welded section.</summary>
		IList<CssWeld> Welds { get; }

		/// <summary>The smallest rectangle holding all components; empty without components.</summary>
		Rect Bounds { get; }
	}

	public partial class CrossSection
	{
		/// <inheritdoc/>
		public CssComponentCollection Components { get; } = new CssComponentCollection();

		/// <inheritdoc/>
		public IList<CssWeld> Welds { get; } = new List<CssWeld>();

		/// <inheritdoc/>
		public Rect Bounds
		{
			get
			{
				Rect bounds = Rect.Empty;
				foreach (ICssComponent component in Components.Items)
				{
					if (component.Geometry?.Outline != null)
					{
						bounds.Union(component.Geometry.Outline.Bounds);
					}
				}

				return bounds;
			}
		}
	}

	/// <summary>
	/// One component of a cross-section: a region of one material.
	/// </summary>
	public interface ICssComponent
	{
		/// <summary>The region, in the cross-section's coordinates.</summary>
		IRegion2D Geometry { get; set; }

		/// <summary>The material.</summary>
		IMaterial Material { get; set; }
	}

	/// <summary>
	/// A component of a cross-section.
	/// </summary>
	public class CssComponent : ICssComponent
	{
		/// <summary>A component of the given region and material.</summary>
		public CssComponent(IRegion2D geometry, IMaterial material)
		{
			Geometry = geometry;
			Material = material;
		}

		/// <inheritdoc/>
		public IRegion2D Geometry { get; set; }

		/// <inheritdoc/>
		public IMaterial Material { get; set; }
	}

	/// <summary>
	/// The components of a cross-section.
	/// </summary>
	public class CssComponentCollection
	{
		/// <summary>The components, in order.</summary>
		public IList<ICssComponent> Items { get; } = new List<ICssComponent>();
	}

	/// <summary>
	/// A weld between plates of a welded cross-section.
	/// </summary>
	public class CssWeld
	{
		/// <summary>
		/// A weld of the given material, type code and size. The type code is the connection
		/// library's weld type (an enum value); it is kept as given.
		/// </summary>
		public CssWeld(IMaterial material, Enum weldType, double size)
		{
			Material = material;
			WeldType = weldType;
			Size = size;
		}

		/// <summary>The welding material; null when none is given.</summary>
		public IMaterial Material { get; }

		/// <summary>The weld type code.</summary>
		public Enum WeldType { get; }

		/// <summary>Throat thickness (size) of the weld [m]; 0 for no weld.</summary>
		public double Size { get; }
	}

	/// <summary>
	/// How the webs of a delta box sit against its flanges.
	/// </summary>
	public enum CssAlignment
	{
		/// <summary>Centred.</summary>
		Center,

		/// <summary>Flush with the left edge.</summary>
		Left,

		/// <summary>Flush with the right edge.</summary>
		Right,
	}
}
