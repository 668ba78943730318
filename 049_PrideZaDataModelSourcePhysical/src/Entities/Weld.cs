/*
 * Describes an imported weld with its name, thickness and a start and end point, which both
 * default to Point3D.Zero. It also holds a weld type that defaults to Fillet, its weld lines and
 * optional intermittent length and pitch. The material and the connected parts are not stored in
 * fields but go through the entity's reference storage under string keys, and both carry the
 * Reference attribute. EdgePartIndex starts at -1 and Lines starts empty unless set at
 * construction.
 */
using System.Collections.Generic;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Physical.Entities
{
	/// <summary>
	/// Represents a physical weld element with thickness, properties, and geometric layout.
	/// </summary>
	public record Weld : SourceComponent
	{
		/// <summary>
		/// Gets the name of the entity (weld)
		/// </summary>
		public required string Name { get; init; }

		/// <summary>
		/// Gets the thickness of the weld.
		/// </summary>
		public double Thickness { get; init; }

		/// <summary>
		/// Gets the weld material model with <see cref="MaterialBase"/>.
		/// </summary>
		[Reference]
		public MaterialBase? Material
		{
			// Reads the material back by the same "Material" key that the init accessor writes, so
			// the two strings must stay identical.
			get => GetRefNullable<MaterialBase?>("Material");
			init => SetRef(value, "Material");
		}

		/// <summary>
		/// Gets the start point of the weld line.
		/// </summary>
		public Point3D Start { get; init; } = Point3D.Zero;

		/// <summary>
		/// Gets the end point of the weld line.
		/// </summary>
		public Point3D End { get; init; }= Point3D.Zero;


		#region Weld

		/// <summary>
		/// Gets the parts connected by this weld.
		/// </summary>
		[Reference]
		public EntityList<Entity> ConnectedParts
		{
			// Reads the connected parts under the key "ConnectedParts" as a list of Entity, so
			// parts of different record types can share one list.
			get => GetRefList<Entity>("ConnectedParts");
			// Writes the whole list through SetRefList under the same key, and renaming only one
			// of the two strings would break the pairing.
			init => SetRefList(value, "ConnectedParts");
		}

		/// <summary>
		/// Gets the type of weld.
		/// </summary>
		public WeldType WeldType { get; init; } = WeldType.Fillet;

		/// <summary>
		/// Gets the weld lines that make up this weld.
		/// </summary>
		public IReadOnlyList<WeldLine> Lines { get; init; } = [];

		/// <summary>
		/// Gets the index of the edge part on which the weld is welded.
		/// </summary>
		public int EdgePartIndex { get; init; } = -1;

		/// <summary>
		/// Gets the source-specific type name of this weld.
		/// </summary>
		public string? SourceTypeName { get; init; }

		/// <summary>
		/// Gets the intermittent weld properties.
		/// </summary>
		public WeldIntermittent? Intermittent { get; init; }
		#endregion
	}

	/// <summary>
	/// Represents intermittent weld properties.
	/// </summary>
	public record WeldIntermittent
	{
		/// <summary>
		/// Gets the pattern type of the intermittent weld.
		/// </summary>
		public WeldIntermittentPattern Pattern { get; init; }

		/// <summary>
		/// Gets the length of the intermittent weld segment.
		/// </summary>
		public double Length { get; init; }

		/// <summary>
		/// Gets the pitch/spacing of the intermittent weld pattern.
		/// </summary>
		public double Pitch { get; init; }
	}
}
