using System.Collections.Generic;

namespace CI.Geometry2D
{
	/// <summary>
	/// A 2D region: a closed outline with closed openings inside it.
	/// </summary>
	public class Region2D : IRegion2D
	{
		private readonly List<IPolyLine2D> openings = new List<IPolyLine2D>();

		/// <summary>A region without outline or openings.</summary>
		public Region2D()
		{
		}

		/// <summary>A region with the given outline and no openings.</summary>
		public Region2D(IPolyLine2D outline)
		{
			Outline = outline;
		}

		/// <summary>A region with the given outline and openings.</summary>
		public Region2D(IPolyLine2D outline, IEnumerable<IPolyLine2D> openings)
			: this(outline)
		{
			this.openings.AddRange(openings);
		}

		/// <inheritdoc/>
		public IPolyLine2D Outline { get; set; }

		/// <inheritdoc/>
		public IList<IPolyLine2D> Openings => openings;
	}
}
