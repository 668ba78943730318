/*
 * Stored general cross-section: a named entry in a Table, with its parts and stress points as
 * child rows. The section properties are plain double columns, copied to and from
 * GcssCharacteristics by GcssConverter.
 */
using System.Collections.Generic;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	public class GeneralCrossSection : EntityBase
	{
		public required string Name { get; set; }
		public required Table Table { get; set; }

		/// <summary>
		/// Children are keyed by this section's Id plus their own Id, so Ids within one list must
		/// not repeat.
		/// </summary>
		public required List<GeneralCrossSectionPart> Parts { get; set; } = [];
		public required List<GcssStressPoint> StressPoints { get; set; } = [];

		public double A { get; set; }
		public double Av1 { get; set; }
		public double Av2 { get; set; }
		public double Sx { get; set; }
		public double Sy { get; set; }
		public double Ix { get; set; }
		public double Iy { get; set; }
		public double I1 { get; set; }
		public double I2 { get; set; }
		public double Alpha { get; set; }
		public double It { get; set; }
		public double Ixy { get; set; }
		public double Cgx { get; set; }
		public double Cgy { get; set; }
		public double PaintingSurface { get; set; }
		public double Wpl1 { get; set; }
		public double Wpl2 { get; set; }
		public double Wel1 { get; set; }
		public double Wel2 { get; set; }
		public double Iw { get; set; }
		public double Rgx { get; set; }
		public double Rgy { get; set; }
		public double Rg1 { get; set; }
		public double Rg2 { get; set; }

		/// <summary>
		/// GcssConverter maps these to the lower-case x0 and y0 of the characteristics.
		/// </summary>
		public double X0 { get; set; }
		public double Y0 { get; set; }
	}
}
