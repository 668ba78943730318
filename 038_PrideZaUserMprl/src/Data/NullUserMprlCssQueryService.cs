/*
 * Implements IUserMprlCssQueryService without any storage. Each query logs a debug line and
 * returns an already completed task holding a new empty dictionary, a new empty list or null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data
{
	public class NullUserMprlCssQueryService : IUserMprlCssQueryService
	{
		/// <summary>
		/// A single logger shared by all instances, created once when the class is first used.
		/// </summary>
		private static readonly PrideZa.Diagnostics.IIdeaLogger _ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("prideza.usermprl.nullusermprlcssqueryservice");

		public Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables(Guid shapeId)
		{
			_ideaLogger.LogDebug($"GetAllAndTables, id: '{shapeId}', Returning empty dictionary");
			return Task.FromResult(new Dictionary<Table, List<CrossSection>>());
		}

		public Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables()
		{
			_ideaLogger.LogDebug("GetAllAndTables, Returning empty dictionary");
			return Task.FromResult(new Dictionary<Table, List<CrossSection>>());
		}

		public Task<List<CrossSection>> GetAllByShape(Guid shapeId)
		{
			_ideaLogger.LogDebug($"GetAllByShape, id: '{shapeId}', Returning empty list");
			return Task.FromResult(new List<CrossSection>());
		}

		public Task<List<CrossSection>> GetAllByTable(Guid tableId)
		{
			_ideaLogger.LogDebug($"GetAllByTable, id: '{tableId}', Returning empty list");
			return Task.FromResult(new List<CrossSection>());
		}

		/// <summary>
		/// No name ever matches here, so callers must handle the null result.
		/// </summary>
		public Task<CrossSection?> GetByName(string name)
		{
			_ideaLogger.LogDebug($"GetByName, name: '{name}', Returning null");
			return Task.FromResult((CrossSection?)null);
		}
	}
}
