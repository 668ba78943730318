/*
 * Implements the database service without holding a context: each query or repository call asks
 * the supplied factory for a fresh UserMprlContext. It wraps that context in the same query
 * service or repository types the long-lived service uses, runs the one operation and disposes the
 * context once the operation finishes. Nothing is tracked between calls, so an entity read in one
 * call is not tracked by the context that a later Update, Add or Remove creates.
 */
using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.UserMprl
{
    public sealed class ContextPerOperationUserMprlDatabaseService : IUserMprlDatabaseService
    {
        /// <summary>
        /// The factory delegate is stored, not called, so no context exists until the first
        /// operation runs.
        /// </summary>
        public ContextPerOperationUserMprlDatabaseService(Func<UserMprlContext> createContext)
        {
            CssQueryService = new CssQueries(createContext);
            GcssQueryService = new GcssQueries(createContext);
            TableRepository = new Repository<Table>(createContext);
            CssRepository = new Repository<CrossSection>(createContext);
            GcssRepository = new Repository<GeneralCrossSection>(createContext);
        }

        /// <summary>
        /// Fixed at false for this service, whatever kind of context the factory creates.
        /// </summary>
        public bool IsWriteEnabled => false;

        public IUserMprlCssQueryService CssQueryService { get; }
        public IUserMprlGcssQueryService GcssQueryService { get; }

        public IUserMprlRepository<Table> TableRepository { get; }

        public IUserMprlRepository<CrossSection> CssRepository { get; }

        public IUserMprlRepository<GeneralCrossSection> GcssRepository { get; }

        /// <summary>
        /// Awaits the operation inside the await-using scope, so the context is disposed only after
        /// the query completes. Returning the operation's task without awaiting it would dispose
        /// the context while the query could still be running.
        /// </summary>
        private static async Task<TResult> Query<TResult>(Func<UserMprlContext> createContext, Func<UserMprlContext, Task<TResult>> operation)
        {
            await using var context = createContext();
            return await operation(context);
        }

        /// <summary>
        /// Counterpart of Query for operations with no result, used by Update and Add.
        /// </summary>
        private static async Task Execute(Func<UserMprlContext> createContext, Func<UserMprlContext, Task> operation)
        {
            await using var context = createContext();
            await operation(context);
        }

        /// <summary>
        /// Each call builds a UserMprlCssQueryService over its own context, so the query logic
        /// stays in that class and this wrapper only manages context lifetime.
        /// </summary>
        private sealed class CssQueries : IUserMprlCssQueryService
        {
            private Func<UserMprlContext> _createContext;
            public CssQueries(Func<UserMprlContext> createContext) => _createContext = createContext;
            public Task<List<CrossSection>> GetAllByShape(Guid shapeId) => Query(_createContext, (c) => new UserMprlCssQueryService(c).GetAllByShape(shapeId));
            public Task<List<CrossSection>> GetAllByTable(Guid tableId) => Query(_createContext, (c) => new UserMprlCssQueryService(c).GetAllByTable(tableId));
            public Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables(Guid shapeId) => Query(_createContext, (c) => new UserMprlCssQueryService(c).GetAllAndTables(shapeId));
            public Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables() => Query(_createContext, (c) => new UserMprlCssQueryService(c).GetAllAndTables());
            public Task<CrossSection> GetByName(string name) => Query(_createContext, (c) => new UserMprlCssQueryService(c).GetByName(name));
        }

        private sealed class GcssQueries : IUserMprlGcssQueryService
        {
            private Func<UserMprlContext> _createContext;
            public GcssQueries(Func<UserMprlContext> createContext) => _createContext = createContext;
            public Task<List<GeneralCrossSection>> GetAll() => Query(_createContext, (c) => new UserMprlGcssQueryService(c).GetAll());
            public Task<Dictionary<Table, List<GeneralCrossSection>>> GetAllAndTables() => Query(_createContext, (c) => new UserMprlGcssQueryService(c).GetAllAndTables());
            public Task<List<GeneralCrossSection>> GetAllByTable(Guid tableId) => Query(_createContext, (c) => new UserMprlGcssQueryService(c).GetAllByTable(tableId));
        }

        /// <summary>
        /// Builds a UserMprlRepository over context.Set&lt;T&gt;() rather than a named DbSet
        /// property, so the same code serves Table, CrossSection and GeneralCrossSection.
        /// </summary>
        private sealed class Repository<T> : IUserMprlRepository<T> where T : EntityBase
        {
            private Func<UserMprlContext> _createContext;
            public Repository(Func<UserMprlContext> createContext) => _createContext = createContext;
            /// <summary>
            /// Synchronous path, so it uses a plain using and the context is disposed as soon as
            /// the lookup returns.
            /// </summary>
            public T Get(Guid id)
            {
                using var context = _createContext();
                return Over(context).Get(id);
            }
            public Task<T> GetAsync(Guid id, CancellationToken cancellationToken = default) => Query(_createContext, (c) => Over(c).GetAsync(id, cancellationToken));
            public Task<List<T>> GetAll(CancellationToken cancellationToken = default) => Query(_createContext, (c) => Over(c).GetAll(cancellationToken));
            public Task Update(T entity, CancellationToken cancellationToken = default) => Execute(_createContext, (c) => Over(c).Update(entity, cancellationToken));
            public Task Add(T entity, CancellationToken cancellationToken = default) => Execute(_createContext, (c) => Over(c).Add(entity, cancellationToken));
            /// <summary>
            /// Remove yields a bool, so it goes through Query instead of Execute.
            /// </summary>
            public Task<bool> Remove(T entity, CancellationToken cancellationToken = default) => Query(_createContext, (c) => Over(c).Remove(entity, cancellationToken));
            private static UserMprlRepository<T> Over(UserMprlContext context) => new(context, context.Set<T>());
        }
    }
}
