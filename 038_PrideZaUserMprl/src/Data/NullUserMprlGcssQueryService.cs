/*
 * Answers every general cross-section query at once with no rows, so callers see an empty library
 * and nothing is read from any store.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data
{
    /// <summary>
    /// Logs each call at debug level and returns a new empty collection, as
    /// <see cref="NullUserMprlCssQueryService"/> does.
    /// </summary>
    public class NullUserMprlGcssQueryService : IUserMprlGcssQueryService
    {
        /// <summary>
        /// One logger is shared by all instances, and its name marks the log lines of this class.
        /// </summary>
        private static readonly PrideZa.Diagnostics.IIdeaLogger _ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("prideza.usermprl.nullusermprlgcssqueryservice");

        public Task<List<GeneralCrossSection>> GetAll()
        {
            _ideaLogger.LogDebug("GetAll, Returning empty list");
            // A new list is made on each call, so a caller that adds to the result changes no
            // other caller's list.
            return Task.FromResult(new List<GeneralCrossSection>());
        }

        public Task<Dictionary<Table, List<GeneralCrossSection>>> GetAllAndTables()
        {
            _ideaLogger.LogDebug("GetAllAndTables, Returning empty dictionary");
            // The dictionary is empty: there are no tables at all, not tables with empty lists.
            return Task.FromResult(new Dictionary<Table, List<GeneralCrossSection>>());
        }

        public Task<List<GeneralCrossSection>> GetAllByTable(Guid tableId)
        {
            _ideaLogger.LogDebug($"GetAllByTable, id: '{tableId}', Returning empty list");
            return Task.FromResult(new List<GeneralCrossSection>());
        }
    }
}
