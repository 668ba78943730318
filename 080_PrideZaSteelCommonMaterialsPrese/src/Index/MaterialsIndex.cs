using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.DataModel.CrossSections;

namespace PrideZa.SteelCommon.Materials.PresentationLogic.Index;

/// <summary>What the Materials tab lists: cross-sections and the material kinds.</summary>
public enum MaterialsItemKind
{
    CrossSection,
    Steel,
    Concrete,
    Reinforcement,
    Weld,
    BoltGrade,
    BoltAssembly,
    HeadedStud,
    Pin,
}

/// <summary>Where an entry comes from: the design model's own entries, or the library.</summary>
public enum MaterialsSourceType
{
    Design,
    Library,
}

/// <summary>
/// One entry of the tab. <see cref="Item"/> is what the detail pane shows: a data-model entity, or a
/// <see cref="CrossSectionViewModel"/> for a cross-section.
/// </summary>
public sealed record MaterialEntry(
    Guid Id,
    string Name,
    MaterialsItemKind Kind,
    MaterialsSourceType Source,
    object Item,
    bool IsUserAdded,
    bool IsImported);

/// <summary>The ids of the entries a change to the index added, changed or removed.</summary>
public sealed record MaterialsChangeSet(IReadOnlyCollection<Guid> Added, IReadOnlyCollection<Guid> Changed, IReadOnlyCollection<Guid> Removed);

/// <summary>The entries of the tab by id.</summary>
public interface IMaterialsIndex
{
    IReadOnlyDictionary<Guid, MaterialEntry> Entries { get; }

    event Action<MaterialsChangeSet> Changed;
}

/// <summary>The tab's selection.</summary>
public interface IMaterialsTabState
{
    Guid? SelectedEntryId { get; }

    event Action SelectedEntryChanged;
}

/// <summary>One place an entry is used; <see cref="Group"/> is the heading it is listed under.</summary>
public sealed record MaterialReference(string Group, string Name, Guid ItemId);

/// <summary>Where the entries are used.</summary>
public interface IMaterialsUsageIndex
{
    int ReferenceCount(Guid entryId);

    IEnumerable<MaterialReference> References(Guid entryId);

    event Action UsageChanged;
}

/// <summary>Shows the user the place a reference points to.</summary>
public interface IMaterialReferenceLocator
{
    void Locate(MaterialReference reference);
}

/// <summary>The object the property grid shows for a non-cross-section entry.</summary>
public interface IMaterialsGridObjectProvider
{
    object GetGridObject(object item);
}

/// <summary>Writes the tab's edits into the model.</summary>
public interface IMaterialsModelUpdater
{
    Task UpdateMaterialAsync(DataModel.Entity material);

    /// <summary>Stores the cross-section, then drops those of <paramref name="removeIfUnused"/> that nothing uses any more.</summary>
    Task UpdateCrossSectionAsync(SingleComponentCrossSection crossSection, IReadOnlyCollection<Guid>? removeIfUnused);

    Task RemoveUnusedMaterialsAsync(IReadOnlyCollection<Guid> materialIds);
}
