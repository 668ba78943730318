using SyneLin.WsLibCssService;

namespace PrideZa.ConDesignProposer.Common;

// The design-proposer catalogue model the new-connection wizard (069) reads: design sets, the design items
// they hold, and the typologies a wizard geometry definition filters by. Members are the ones the wizard uses.

/// <summary>Where a design set comes from.</summary>
public enum ConDesignSetType
{
	Predefined = 0,
	Company = 1,
	Personal = 2
}

/// <summary>The kind of joint a design item solves.</summary>
public enum ConTypology
{
	Unknown = 0,
	BeamToColumn = 1,
	BeamToBeam = 2,
	Splice = 3,
	BasePlate = 4,
	Bracing = 5,
	Truss = 6,
	Other = 7
}

/// <summary>A set of design items (predefined, company or personal).</summary>
public class ConDesignSet
{
	public Guid ConDesignSetId { get; set; }

	public string Name { get; set; }

	public ConDesignSetType SetType { get; set; }
}

/// <summary>One proposed connection design in a design set.</summary>
public interface IConDesignItem
{
	Guid ConDesignItemId { get; }

	Guid ConDesignSetId { get; }

	string Name { get; }

	string Description { get; }

	Guid PictureId { get; }

	DateTime Created { get; }

	bool IsParametric { get; }

	/// <summary>The file of the predefined (idea) set the item was read from; empty for user items.</summary>
	string SourceFilename { get; }

	CodeType DesignCode { get; }

	ConTypology Typology { get; }

	/// <summary>Simplified cross-section form of the bearing member (a FormCodeSimplified name).</summary>
	string BearingMemberForm { get; }

	/// <summary>Simplified cross-section forms of the connected members (FormCodeSimplified names).</summary>
	IReadOnlyCollection<string> ConnectedMemberForms { get; }

	/// <summary>Direction of the first connected member in degrees.</summary>
	double ConnectedMemberDirection { get; }

	int ConnectorsCount { get; }

	bool HasConcreteBlock { get; }

	bool HasPins { get; }

	bool HasAnchoringDevices { get; }

	bool IsTimber { get; }

	bool IsSeismic { get; }
}

/// <summary>A design item as the repository returns it.</summary>
public class ConDesignItem : IConDesignItem
{
	public Guid ConDesignItemId { get; set; }

	public Guid ConDesignSetId { get; set; }

	public string Name { get; set; }

	public string Description { get; set; }

	public Guid PictureId { get; set; }

	public DateTime Created { get; set; }

	public bool IsParametric { get; set; }

	public string SourceFilename { get; set; }

	public CodeType DesignCode { get; set; }

	public ConTypology Typology { get; set; }

	public string BearingMemberForm { get; set; }

	public IReadOnlyCollection<string> ConnectedMemberForms { get; set; } = Array.Empty<string>();

	public double ConnectedMemberDirection { get; set; }

	public int ConnectorsCount { get; set; }

	public bool HasConcreteBlock { get; set; }

	public bool HasPins { get; set; }

	public bool HasAnchoringDevices { get; set; }

	public bool IsTimber { get; set; }

	public bool IsSeismic { get; set; }
}

public static class ConDesignItemExtensions
{
	/// <summary>Items of the predefined (idea) set are the ones read from a source file of that set.</summary>
	public static bool IsIdeaSetItem(this IConDesignItem item) => !string.IsNullOrEmpty(item.SourceFilename);
}

/// <summary>Design sets and items stored for the proposer, and their pictures.</summary>
public interface IConDesignRepository
{
	Task<IEnumerable<ConDesignSet>> GetDesignSetsAsync(CancellationToken cancellationToken);

	Task<IEnumerable<ConDesignItem>> GetDesignItemsAsync(CancellationToken cancellationToken);

	Task<IDictionary<Guid, byte[]>> GetPicturesByDesignItemsIdsAsync(IEnumerable<Guid> designItemIds, CancellationToken cancellationToken);
}

/// <summary>Brings the local design sets up to date with their sources (company and predefined sets).</summary>
public interface IDesignSetSynchronizer
{
	Task SynchronizeAsync(CancellationToken cancellationToken);
}

/// <summary>Version of the predefined (idea) design set in use.</summary>
public interface IIdeaSetMetadataSource
{
	string IdeaSetVersion { get; }
}

/// <summary>An item that can carry the machine learned status of its design item.</summary>
public interface IMachineLearnedItem
{
	Guid ConDesignItemId { get; }

	bool IsMachineLearned { get; set; }
}

/// <summary>Applies the machine learned decisions of a design code to wizard items.</summary>
public interface IMachineLearnedStatusApplier
{
	Task ApplyCachedAsync(IEnumerable<IMachineLearnedItem> items, CodeType designCode, CancellationToken cancellationToken);

	Task RefreshAndApplyAsync(IEnumerable<IMachineLearnedItem> items, CodeType designCode, CancellationToken cancellationToken);
}

/// <summary>What a design item must match to be proposed for a geometry.</summary>
public class ProposalFilteringOptions
{
	/// <summary>Typologies accepted; empty or null accepts any.</summary>
	public ICollection<ConTypology> Typologies { get; set; }

	/// <summary>Whether the geometry has a concrete block; items must agree.</summary>
	public bool HasConcreteBlock { get; set; }
}

/// <summary>Decides whether a design item fits the filtering options of a geometry.</summary>
public class ProposalFilter
{
	public bool Matches(IConDesignItem item, ProposalFilteringOptions options)
	{
		if (item == null)
		{
			return false;
		}

		if (options == null)
		{
			return true;
		}

		if (options.Typologies != null && options.Typologies.Count > 0 && !options.Typologies.Contains(item.Typology))
		{
			return false;
		}

		return item.HasConcreteBlock == options.HasConcreteBlock;
	}
}
