/*
 * Defines the shared data of an imported solid block: name, depth, local coordinate system and
 * material. The material is not kept in a field but goes through the entity's reference storage.
 * Derived records add either a 2D outline or a width and height.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// Base class of blocks that might have both custom or parametric geometry.
/// </summary>
public abstract record SolidBlock : SourceComponent
{
	/// <summary>
	/// Gets the name of the entity (solid block)
	/// </summary>
	public required string Name { get; init; }

	/// <summary>
	/// Gets the length of the solid block.
	/// </summary>
	public double Depth { get; init; }

	/// <summary>
	/// Gets the local coordinate system of the solid block.
	/// </summary>
	public required LocalCoordinateSystem LCS{ get; init; }

	/// <summary>
	/// Gets or initializes the material model with <see cref="MaterialBase"/>.
	/// </summary>
	[Reference]
	public MaterialBase? Material 
	{ 
		// Reads the material under the key "Material", which must match the key the init accessor
		// writes.
		get => GetRefNullable<MaterialBase>("Material"); 
		// Hands the value to SetRef under that same key instead of a backing field.
		init => SetRef(value, "Material");
	}
}
