using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl
{
    public class NullUserMprlDatabaseService : IUserMprlDatabaseService
    {
        public IUserMprlCssQueryService CssQueryService { get; }
        public IUserMprlGcssQueryService GcssQueryService { get; }
        public IUserMprlRepository<Table> TableRepository { get; }
        public IUserMprlRepository<CrossSection> CssRepository { get; }
        public IUserMprlRepository<GeneralCrossSection> GcssRepository { get; }

        public bool IsWriteEnabled => false;

        /// <summary>
        /// Each property is set once here, so repeated reads return the same instance.
        /// </summary>
        public NullUserMprlDatabaseService()
        {
            CssQueryService = new NullUserMprlCssQueryService();
            GcssQueryService = new NullUserMprlGcssQueryService();
            TableRepository = new NullUserMprlRepository<Table>();
            CssRepository = new NullUserMprlRepository<CrossSection>();
            GcssRepository = new NullUserMprlRepository<GeneralCrossSection>();
        }
    }
}
