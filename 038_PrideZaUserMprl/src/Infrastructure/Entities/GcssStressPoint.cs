/*
 * One stress point of a general cross-section, tied to a part by CssPartId and an insert point.
 */
using System;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	public class GcssStressPoint
	{
		public int Id { get; set; }
		public int CssPartId { get; set; }
		public int CssPartInsertPoint { get; set; }
		public double OffsetY { get; set; }
		public double OffsetZ { get; set; }
		public required string PointType { get; set; }
		public double SectionAngle { get; set; }
		public bool UserDefined { get; set; }
		public int Index { get; set; }
		/// <summary>
		/// Together with Id, forms the key. EF Core sets it from the parent's StressPoints list
		/// when the graph is saved.
		/// </summary>
		public Guid GeneralCrossSectionId { get; set; }
		public virtual GeneralCrossSection GeneralCrossSection { get; set; } = null!;
	}
}
