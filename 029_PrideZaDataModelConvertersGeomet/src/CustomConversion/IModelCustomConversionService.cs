using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrideZa.DataModel.Converters.Geometric.CustomConversion;

/// <summary>
/// Tracks custom conversion results during an edit session and persists them when the session is committed.
/// </summary>
public interface IModelCustomConversionService
{
    /// <summary>
    /// Opens a conversion session.
    /// </summary>
    void BeginEdit();

    /// <summary>
    /// Commits the active session, persisting the tracked custom conversion results.
    /// </summary>
    Task CommitEditAsync(ITransactionContext context);

    /// <summary>Discards the active session and drops everything it tracked.</summary>
    void CancelEdit();

    /// <summary>
    /// Tracks a conversion result inside the active edit.
    /// </summary>
    void Store(object source, object converted);

    /// <summary>
    /// Resolves a conversion result tracked in the active edit.
    /// </summary>
    bool TryGet(object source, out object converted);

    /// <summary>
    /// Resolves a tracked conversion result by the source entity type and the converted
    /// entity name.
    /// </summary>
    bool TryGet(System.Type sourceType, string name, out object converted);

    /// <summary>
    /// Persists the applied custom conversions (see <see cref="CustomConversionAppliedIds"/>).
    /// </summary>
    Task StoreAppliedIdsAsync(IReadOnlyCollection<CustomConversionAppliedIds> applications, ITransactionContext context);

    /// <summary>
    /// All ids the custom conversion produced for a converted source entity.
    /// </summary>
    IReadOnlyCollection<System.Guid> GetAppliedIds(object source);
}
