namespace PrideZa.DataModel.Source.Physical.Entities.Fasteners;

/// <summary>
/// An anchor defined by its dimensions: a bolt shank set into concrete.
/// </summary>
public abstract record AnchorAssemblyBase : BoltAssembly
{
	/// <summary>
	/// Gets the length of the anchor that stands out of the concrete.
	/// </summary>
	public double ProjectedDepth { get; init; }

	/// <summary>
	/// Gets the length of the anchor embedded in the concrete.
	/// </summary>
	public double EmbedmentDepth { get; init; }
}

/// <summary>
/// A cast-in threaded rod with a head.
/// </summary>
public record ThreadedRod : AnchorAssemblyBase
{
	public bool ShearInThread { get; init; }
}

/// <summary>
/// A cast-in anchor with a washer plate at its end.
/// </summary>
public record WasherPlate : AnchorAssemblyBase
{
	public WasherPlateShape WasherPlateShape { get; init; }

	/// <summary>
	/// Gets the size of the washer plate: its diameter or its side.
	/// </summary>
	public double WasherSize { get; init; }

	public double PlateThickness { get; init; }

	public bool ShearInThread { get; init; }
}

/// <summary>
/// A headed stud.
/// </summary>
public record HeadedStud : AnchorAssemblyBase;

/// <summary>
/// A reinforcement bar cast in place as an anchor.
/// </summary>
public record ReinforcementCastInPlace : AnchorAssemblyBase
{
	public CastInPlaceAnchorShape Shape { get; init; }

	public LongReinfEndType AnchorageType { get; init; }

	public bool ShearInThread { get; init; }

	public bool UserDiameterOfMandrel { get; init; }

	public double DiameterOfMandrel { get; init; }

	public double Rotation { get; init; }

	public double HookLength { get; init; }
}

/// <summary>
/// A reinforcement bar installed into drilled concrete as an anchor.
/// </summary>
public record ReinforcementPostInstalled : AnchorAssemblyBase
{
	public double BondStrength { get; init; }

	public bool CutThreads { get; init; }
}

/// <summary>
/// An anchor given by name only, to be looked up in the fastener library of a country.
/// </summary>
public abstract record AnchorAssemblyByName : BoltAssemblyBase
{
	/// <summary>
	/// Gets the length of the anchor embedded in the concrete.
	/// </summary>
	public double EmbedmentDepth { get; init; }
}

public abstract record ThreadedRodByName : AnchorAssemblyByName;

public record ThreadedRodAUSByName : ThreadedRodByName;

public record ThreadedRodCANByName : ThreadedRodByName;

public record ThreadedRodCHNByName : ThreadedRodByName;

public record ThreadedRodENByName : ThreadedRodByName;

public record ThreadedRodHKGByName : ThreadedRodByName;

public record ThreadedRodINDByName : ThreadedRodByName;

public record ThreadedRodRUSByName : ThreadedRodByName;

public record ThreadedRodUSAByName : ThreadedRodByName;

public abstract record WasherPlateByName : AnchorAssemblyByName
{
	public WasherPlateShape WasherPlateShape { get; init; }

	public double WasherSize { get; init; }
}

public record WasherPlateAUSByName : WasherPlateByName;

public record WasherPlateCANByName : WasherPlateByName;

public record WasherPlateCHNByName : WasherPlateByName;

public record WasherPlateENByName : WasherPlateByName;

public record WasherPlateHKGByName : WasherPlateByName;

public record WasherPlateINDByName : WasherPlateByName;

public record WasherPlateRUSByName : WasherPlateByName;

public record WasherPlateUSAByName : WasherPlateByName;
