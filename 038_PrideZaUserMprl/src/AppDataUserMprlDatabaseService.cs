/*
 * Wraps one long-lived UserMprlContext and hands it to every query service and repository it
 * exposes, so all reads and writes through this service share that context and its change
 * tracking. Disposing the service disposes the context, so none of the exposed services should be
 * called after Dispose.
 */
using System;
using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl
{
    public sealed class AppDataUserMprlDatabaseService : IUserMprlDatabaseService, IDisposable
    {
        private readonly UserMprlContext _dbContext;

        public IUserMprlCssQueryService CssQueryService { get; }
        public IUserMprlGcssQueryService GcssQueryService { get; }

        public IUserMprlRepository<Table> TableRepository { get; }

        public IUserMprlRepository<CrossSection> CssRepository { get; }

        public IUserMprlRepository<GeneralCrossSection> GcssRepository { get; }

        public bool IsWriteEnabled { get; }

        /// <summary>
        /// Builds its own writable context through the factory, which runs the manual file
        /// migrations and any pending EF migrations first, and marks the service as write-enabled.
        /// </summary>
        public AppDataUserMprlDatabaseService()
            : this(new UserMprlContextFactory(isReadonly: false).CreateDbContext(), true)
        {
        }

        /// <summary>
        /// Takes ownership of the given context, because Dispose disposes it. IsWriteEnabled
        /// defaults to false on this path, so a caller passing its own context must pass true to
        /// report writes as enabled.
        /// </summary>
        public AppDataUserMprlDatabaseService(UserMprlContext dbContext, bool isWriteEnabled = false)
        {
            IsWriteEnabled = isWriteEnabled;

            _dbContext = dbContext;

            CssQueryService = new UserMprlCssQueryService(_dbContext);
            GcssQueryService = new UserMprlGcssQueryService(_dbContext);
            TableRepository = new UserMprlRepository<Table>(_dbContext, _dbContext.Tables);
            CssRepository = new UserMprlRepository<CrossSection>(_dbContext, _dbContext.CrossSections);
            GcssRepository = new UserMprlRepository<GeneralCrossSection>(_dbContext, _dbContext.GeneralCrossSections);
        }

        private bool _disposed;
        public void Dispose()
        {
            if (_disposed)
            {
                return; //avoid multiple disposals
            }

            _dbContext.Dispose();
            GC.SuppressFinalize(this);
            _disposed = true;
        }
    }
}
