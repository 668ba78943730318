/*
 * Gives generic read and write access to one DbSet of the library context. Reads build their query
 * from the navigations the context model lists for the entity type. Each write stages one change
 * and saves the whole context at once, so any other changes pending on the same context are saved
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data
{
    /// <summary>
    /// A repository over one set of the context. Reads load the entity's navigations (its table, the
    /// parts and stress points of a general section) together with it.
    /// </summary>
    public sealed class UserMprlRepository<T> : IUserMprlRepository<T> where T : EntityBase
    {
        private readonly UserMprlContext _context;
        private readonly DbSet<T> _set;

        public UserMprlRepository(UserMprlContext context, DbSet<T> set)
        {
            _context = context;
            _set = set;
        }

        private IQueryable<T> WithNavigations()
        {
            IQueryable<T> query = _set;
            // Each navigation the model lists for T is included by name, one level deep. T must be
            // an entity type of the model.
            foreach (var navigation in _context.Model.FindEntityType(typeof(T))!.GetNavigations())
            {
                query = query.Include(navigation.Name);
            }
            return query;
        }

        /// <summary>
        /// Returns null when no row has this id; the ! only silences the nullable warning.
        /// </summary>
        public T Get(Guid id) => WithNavigations().FirstOrDefault(e => e.Id == id)!;

        public async Task<T> GetAsync(Guid id, CancellationToken cancellationToken = default) =>
            (await WithNavigations().FirstOrDefaultAsync(e => e.Id == id, cancellationToken))!;

        public Task<List<T>> GetAll(CancellationToken cancellationToken = default) => WithNavigations().ToListAsync(cancellationToken);

        public async Task Update(T entity, CancellationToken cancellationToken = default)
        {
            _set.Update(entity);
            await _context.SaveChangesAsync(cancellationToken);
        }

        public async Task Add(T entity, CancellationToken cancellationToken = default)
        {
            _set.Add(entity);
            await _context.SaveChangesAsync(cancellationToken);
        }

        public async Task<bool> Remove(T entity, CancellationToken cancellationToken = default)
        {
            _set.Remove(entity);
            // True when the save writes at least one row. The count also covers any other changes
            // saved along with this one.
            return await _context.SaveChangesAsync(cancellationToken) > 0;
        }
    }
}
