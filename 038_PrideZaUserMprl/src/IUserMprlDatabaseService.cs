using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl
{
    /// <summary>
    /// The user library: queries over its cross-sections and repositories of its tables, parametric
    /// cross-sections and general cross-sections. Callers write only while IsWriteEnabled is true.
    /// </summary>
    public interface IUserMprlDatabaseService
    {
        IUserMprlCssQueryService CssQueryService { get; }
        IUserMprlGcssQueryService GcssQueryService { get; }
        IUserMprlRepository<Table> TableRepository { get; }
        IUserMprlRepository<CrossSection> CssRepository { get; }
        IUserMprlRepository<GeneralCrossSection> GcssRepository { get; }
        bool IsWriteEnabled { get; }
    }
}
