using System.Collections.Generic;
using System.Linq;

namespace CI.Geometry3D
{
	/// <summary>
	/// A planar region: a closed outline with closed openings inside it, and the local coordinate
	/// system of its plane.
	/// </summary>
	public class Region3D : IRegion3D
	{
		private readonly List<IPolyLine3D> openings = new List<IPolyLine3D>();

		/// <summary>An empty region.</summary>
		public Region3D()
		{
		}

		/// <summary>A copy of another region: outline and openings are copied.</summary>
		public Region3D(IRegion3D source)
		{
			Outline = source.Outline == null ? null : new PolyLine3D(source.Outline);
			openings.AddRange(source.Openings.Select(o => (IPolyLine3D)new PolyLine3D(o)));
			if (source is Region3D region && region.LCS != null)
			{
				LCS = new Matrix44(region.LCS);
			}
		}

		/// <inheritdoc/>
		public IPolyLine3D Outline { get; set; }

		/// <inheritdoc/>
		public IList<IPolyLine3D> Openings => openings;

		/// <inheritdoc/>
		public int OpeningsCount => openings.Count;

		/// <summary>Local coordinate system of the region's plane; null when not set.</summary>
		public IMatrix44 LCS { get; set; }

		/// <summary>Adds an opening.</summary>
		public void AddOpening(IPolyLine3D opening) => openings.Add(opening);

		/// <summary>The opening at <paramref name="index"/>.</summary>
		public IPolyLine3D GetOpeningAt(int index) => openings[index];
	}
}
