using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data
{
    /// <summary>
    /// A repository of the library that is not there: reads find nothing and writes are dropped
    /// (Remove reports that nothing was removed).
    /// </summary>
    public class NullUserMprlRepository<T> : IUserMprlRepository<T> where T : EntityBase
    {
        public T Get(Guid id) => null!;
        public Task<T> GetAsync(Guid id, CancellationToken cancellationToken = default) => Task.FromResult<T>(null!);
        public Task<List<T>> GetAll(CancellationToken cancellationToken = default) => Task.FromResult(new List<T>());
        public Task Update(T entity, CancellationToken cancellationToken = default) => Task.CompletedTask;
        public Task Add(T entity, CancellationToken cancellationToken = default) => Task.CompletedTask;
        public Task<bool> Remove(T entity, CancellationToken cancellationToken = default) => Task.FromResult(false);
    }
}
