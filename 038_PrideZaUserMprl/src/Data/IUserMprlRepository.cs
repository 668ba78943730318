using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data
{
    /// <summary>
    /// Reads and writes one kind of entity of the user library; each write is saved at once.
    /// </summary>
    public interface IUserMprlRepository<T> where T : EntityBase
    {
        /// <summary>The entity with this id, or null.</summary>
        T Get(Guid id);
        Task<T> GetAsync(Guid id, CancellationToken cancellationToken = default);
        Task<List<T>> GetAll(CancellationToken cancellationToken = default);
        Task Update(T entity, CancellationToken cancellationToken = default);
        Task Add(T entity, CancellationToken cancellationToken = default);
        /// <summary>True when a row was deleted.</summary>
        Task<bool> Remove(T entity, CancellationToken cancellationToken = default);
    }

    public interface IUserMprlCssQueryService
    {
        /// <summary>The parametric cross-sections whose shape is of this shape type.</summary>
        Task<List<CrossSection>> GetAllByShape(Guid shapeId);
        Task<List<CrossSection>> GetAllByTable(Guid tableId);
        /// <summary>Each table of this shape type with its cross-sections (empty tables included).</summary>
        Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables(Guid shapeId);
        /// <summary>Each table that is not one of general cross-sections, with its cross-sections.</summary>
        Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables();
        /// <summary>The cross-section of this name, or null.</summary>
        Task<CrossSection?> GetByName(string name);
    }

    public interface IUserMprlGcssQueryService
    {
        Task<List<GeneralCrossSection>> GetAll();
        /// <summary>Each table of general cross-sections with its sections (empty tables included).</summary>
        Task<Dictionary<Table, List<GeneralCrossSection>>> GetAllAndTables();
        Task<List<GeneralCrossSection>> GetAllByTable(Guid tableId);
    }
}
