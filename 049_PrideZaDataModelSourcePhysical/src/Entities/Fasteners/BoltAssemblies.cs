using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.Physical.Entities.Fasteners;

/// <summary>
/// A bolt (or anchor) assembly of the source model, either fully defined (<see cref="BoltAssembly"/>
/// and the anchors derived from it) or given by name for the fastener library.
/// </summary>
public abstract record BoltAssemblyBase : Entity, ISourceIdentified
{
	/// <inheritdoc />
	public string? SourceIdToken { get; init; }

	/// <summary>
	/// Gets the name of the assembly.
	/// </summary>
	public required string Name { get; init; }
}

/// <summary>
/// A bolt assembly defined by its dimensions and bolt grade.
/// </summary>
public record BoltAssembly : BoltAssemblyBase
{
	/// <summary>
	/// Gets the grade of the bolt.
	/// </summary>
	[Reference]
	public MaterialBase? BoltGrade
	{
		get => GetRefNullable<MaterialBase>();
		init => SetRef(value);
	}

	public double Diameter { get; init; }

	public double Borehole { get; init; }

	public double HeadDiameter { get; init; }

	public double DiagonalHeadDiameter { get; init; }

	public double HeadHeight { get; init; }

	public double GrossArea { get; init; }

	public double TensileStressArea { get; init; }

	public double NutThickness { get; init; }

	public double WasherThickness { get; init; }

	public bool WasherAtHead { get; init; }

	public bool WasherAtNut { get; init; }
}

/// <summary>
/// A bolt assembly given by name only, to be looked up in the fastener library of a country.
/// </summary>
public abstract record BoltAssemblyByName : BoltAssemblyBase;

public record BoltAssemblyAUSByName : BoltAssemblyByName;

public record BoltAssemblyCANByName : BoltAssemblyByName;

public record BoltAssemblyCHNByName : BoltAssemblyByName;

public record BoltAssemblyENByName : BoltAssemblyByName;

public record BoltAssemblyHKGByName : BoltAssemblyByName;

public record BoltAssemblyINDByName : BoltAssemblyByName;

public record BoltAssemblyRUSByName : BoltAssemblyByName;

public record BoltAssemblyUSAByName : BoltAssemblyByName;
