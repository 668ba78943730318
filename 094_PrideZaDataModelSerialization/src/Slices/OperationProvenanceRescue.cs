using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Geometric;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The operation provenance a pre-release document carries on the operation itself,
/// from which a connection design operation wrapper is derived.
/// </summary>
public sealed class PreReleaseOperationProvenance
{
    /// <summary>
    /// The source id of the operation.
    /// </summary>
    public int SourceId { get; set; }

    /// <summary>
    /// The id of the original model of the operation.
    /// </summary>
    public string? OriginalModelId { get; set; }

    /// <summary>
    /// A value defining if the operation was edited by user.
    /// </summary>
    public bool IsUserEdited { get; set; }

    /// <summary>
    /// A value defining if the operation was added by user.
    /// </summary>
    public bool IsUserAdded { get; set; }

    /// <summary>
    /// True if the operation was generated and not user created.
    /// </summary>
    public bool IsGenerated { get; set; }

    /// <summary>
    /// The baseline signature of the operation.
    /// </summary>
    public string? BaselineSignature { get; set; }
}

/// <summary>
/// Derives connection design operation wrappers for documents whose owners list the
/// operations themselves rather than wrappers of them.
/// </summary>
/// <remarks>
/// Operations are listed by connection designs (<c>Operations</c>) and geometric models
/// (<c>UnassignedOperations</c>). Each rescued operation gets one wrapper carrying its
/// provenance, with an id derived from the owner's id and the operation's, and the
/// owner's listing is pointed at the wrapper.
/// </remarks>
public static class OperationProvenanceRescue
{
    /// <summary>
    /// The type id of a connection design operation wrapper.
    /// </summary>
    private const string WrapperTypeId = "connection-design-operation";

    /// <summary>
    /// The namespace a wrapper's id is derived in from the owner's id and the operation's.
    /// </summary>
    private static readonly Guid WrapperIdNamespace = new Guid("fe482e27-54a0-4bef-8e51-c3135e57348c");

    /// <summary>
    /// The ids of the listed operations that are present in <paramref name="documents" />
    /// as the operations themselves rather than as wrappers.
    /// </summary>
    /// <remarks>
    /// A document set in which one listed document is a wrapper and another is an
    /// unwrapped operation is refused.
    /// </remarks>
    public static IReadOnlySet<Guid> FindUnwrappedOperations(IReadOnlyList<EntityDto> documents)
    {
        // Ids are gathered from every owner first, so an operation listed by one document is found
        // wherever it appears in the set.
        HashSet<Guid> listed = new();
        foreach (EntityDto document in documents)
        {
            IReadOnlyList<Guid>? operations = OperationsListedBy(document);
            if (operations is not null)
            {
                listed.UnionWith(operations);
            }
        }

        HashSet<Guid> unwrapped = new();
        // With no owner listing anything, there is nothing to sort and the empty set is returned.
        if (listed.Count == 0)
        {
            return unwrapped;
        }

        // Only the first listed wrapper is kept, and only to name it in the refusal.
        Guid? wrapper = null;
        foreach (EntityDto document in documents)
        {
            if (!listed.Contains(document.Id))
            {
                continue;
            }

            // A listed document that is already a wrapper belongs to the newer shape and is not
            // rescued.
            if (document.TypeId == WrapperTypeId)
            {
                wrapper ??= document.Id;
                continue;
            }

            unwrapped.Add(document.Id);
        }

        // A set must use one shape throughout. For example, if a design lists a wrapper and a
        // model lists an operation itself, the set is refused instead of being partly wrapped.
        if (wrapper is Guid owner && unwrapped.Count > 0)
        {
            throw MixedShapes(documents, unwrapped, owner);
        }

        return unwrapped;
    }

    /// <summary>
    /// The documents <paramref name="documents" /> with a wrapper per listed operation
    /// <paramref name="provenance" /> holds provenance for; each listing of such an
    /// operation is pointed at its wrapper.
    /// </summary>
    /// <param name="documents">The documents of the loaded tree.</param>
    /// <param name="provenance">
    /// The provenance keyed by the operation's id. An operation with none stays as it is.
    /// </param>
    public static IReadOnlyList<EntityDto> Wrap(IReadOnlyList<EntityDto> documents, IReadOnlyDictionary<Guid, PreReleaseOperationProvenance> provenance)
    {
        // wrappers and listings are filled in step, so wrappers[i] replaces the slot recorded in
        // listings[i].
        List<ConnectionDesignOperationDto_v1> wrappers = new();
        List<(List<Guid> Listing, int Index)> listings = new();
        Dictionary<Guid, EntityDto> owners = new();
        foreach (EntityDto document in documents)
        {
            List<Guid>? operations = OperationsListedBy(document);
            if (operations is null)
            {
                continue;
            }

            for (int index = 0; index < operations.Count; index++)
            {
                Guid operation = operations[index];
                // An operation without provenance is left listed as itself and gets no wrapper.
                if (!provenance.TryGetValue(operation, out PreReleaseOperationProvenance? record))
                {
                    continue;
                }

                // An operation may be listed only once across all owners, since a second listing
                // would give it a second wrapper. The same document listing it twice is caught
                // here as well.
                if (!owners.TryAdd(operation, document))
                {
                    throw ListedTwice(owners[operation], document, operation);
                }

                // The wrapper's id depends on both the owner and the operation, and Operation
                // keeps the id of the wrapped operation.
                wrappers.Add(new() { Id = DtoIds.Derive(WrapperIdNamespace, document.Id, operation), Operation = operation, SourceId = record.SourceId, OriginalModelId = record.OriginalModelId, IsUserEdited = record.IsUserEdited, IsUserAdded = record.IsUserAdded, IsGenerated = record.IsGenerated, BaselineSignature = record.BaselineSignature, });
                listings.Add((operations, index));
            }
        }

        HashSet<Guid> derived = new();
        foreach (ConnectionDesignOperationDto_v1 wrapper in wrappers)
        {
            derived.Add(wrapper.Id);
        }

        // A clash is checked before any owner list is rewritten, so a refusal leaves the documents
        // as they came in.
        for (int documentIndex = 0; documentIndex < documents.Count; documentIndex++)
        {
            EntityDto document = documents[documentIndex];
            if (derived.Contains(document.Id))
            {
                throw new DtoFormatException($"The '{document.TypeId}' document '{document.Id}' holds the id an operation's wrapper is given on upgrade.");
            }
        }

        for (int wrapperIndex = 0; wrapperIndex < listings.Count; wrapperIndex++)
        {
            (List<Guid> listing, int index) = listings[wrapperIndex];
            // This writes into the owner document's own list, so the documents passed in are
            // changed as well as returned.
            listing[index] = wrappers[wrapperIndex].Id;
        }

        // The input documents come first, in their order, followed by the wrappers in listing
        // order.
        List<EntityDto> rescued = new(documents.Count + wrappers.Count);
        rescued.AddRange(documents);
        rescued.AddRange(wrappers);
        return rescued;
    }

    /// <summary>
    /// The ids <paramref name="document" /> lists its connection design operations in, or
    /// <c>null</c> where it is neither a connection design nor a geometric model.
    /// </summary>
    private static List<Guid>? OperationsListedBy(EntityDto document)
    {
        // This returns the document's live list, not a copy, which Wrap relies on to rewrite
        // listings in place. It is null for other document types and when the list itself is
        // absent.
        return document switch
        {
            ConnectionDesignDto_v1 connection => connection.Operations, GeometricModelDto_v1 model => model.UnassignedOperations, _ => null,
        };
    }

    /// <summary>
    /// The field an operation list is written as, for a finding that aims there.
    /// </summary>
    private static string ListName(EntityDto owner)
    {
        // Only owners are passed here, so any owner that is not a geometric model is a connection
        // design.
        return owner is GeometricModelDto_v1 ? nameof(GeometricModelDto_v1.UnassignedOperations) : nameof(ConnectionDesignDto_v1.Operations);
    }

    private static DtoFormatException ListedTwice(EntityDto first, EntityDto second, Guid operation)
    {
        // When one document lists an operation twice, owners already holds that same document, so
        // the message names a single document.
        if (ReferenceEquals(first, second))
        {
            return new DtoFormatException($"The '{first.TypeId}' document '{first.Id}' lists the operation '{operation}' twice in '{ListName(first)}'.");
        }

        return new DtoFormatException($"The operation '{operation}' is listed by the '{first.TypeId}' document '{first.Id}' in '{ListName(first)}' and " + $"by the '{second.TypeId}' document '{second.Id}' in '{ListName(second)}'.");
    }

    /// <summary>
    /// The refusal of a document set in which one owner lists a wrapper and another lists
    /// an unwrapped operation.
    /// </summary>
    private static DtoFormatException MixedShapes(IReadOnlyList<EntityDto> documents, IReadOnlySet<Guid> unwrapped, Guid wrapper)
    {
        // The wrapper id was taken from an owner list, so this search always finds it.
        EntityDto wrapping = FirstListing(documents, operation => operation == wrapper).Item1;
        (EntityDto owner, Guid operation) = FirstListing(documents, unwrapped.Contains);
        return new DtoFormatException($"The '{wrapping.TypeId}' document '{wrapping.Id}' lists the '{WrapperTypeId}' document '{wrapper}' in " + $"'{ListName(wrapping)}', while the '{owner.TypeId}' document '{owner.Id}' lists the " + $"operation '{operation}' itself in '{ListName(owner)}'.");
    }

    /// <summary>
    /// The first listed operation that <paramref name="match" /> picks out, with the
    /// document listing it.
    /// </summary>
    private static (EntityDto Document, Guid Operation) FirstListing(IReadOnlyList<EntityDto> documents, Func<Guid, bool> match)
    {
        foreach (EntityDto document in documents)
        {
            IReadOnlyList<Guid>? operations = OperationsListedBy(document);
            if (operations is not null)
            {
                foreach (Guid operation in operations)
                {
                    if (match(operation))
                    {
                        return (document, operation);
                    }
                }
            }
        }

        // The ids are collected from the very lists searched, so one always matches.
        throw new InvalidOperationException("An id collected from the owner lists is in none of them.");
    }
}
