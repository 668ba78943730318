/*
 * One part of a general cross-section, with its own serialized shape and placement values, stored
 * as a child row of its section.
 */
using System;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	public class GeneralCrossSectionPart
	{
		public required string Name { get; set; }
		public required Shape Shape { get; set; }
		/// <summary>
		/// An int rather than a Guid; it is unique only within its section, through the composite
		/// key.
		/// </summary>
		public int Id { get; set; }
		public int InsertPointID { get; set; }
		public double OffsetY { get; set; }
		public double OffsetZ { get; set; }
		public double Rotation { get; set; }
		public double InsertionPointRotation { get; set; }
		public bool MirrorY { get; set; }
		public bool MirrorZ { get; set; }
		public double MeshSize { get; set; }
		public int ZeroPointID { get; set; }
		public int PrevComponentID { get; set; }
		public int NextComponentID { get; set; }
		public int RelatedComponentID { get; set; }
		public bool CustomMeshSize { get; set; }

		/// <summary>
		/// Foreign key to the owning section; EF Core fills it from the parent's Parts list.
		/// </summary>
		public Guid GeneralCrossSectionId { get; set; }
		public virtual GeneralCrossSection GeneralCrossSection { get; set; } = null!;
	}
}
