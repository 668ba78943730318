/*
 * Registre maps the IUserDefinedForcesService interface to its UserDefinedForcesService
 * implementation in the given WsServiceContainer.
 */
using SyneLin.Common;

using SyneLin.UserDefinedForces.Service.Service;

namespace SyneLin.UserDefinedForces.Service
{
    public class Module : IWsServiceModule
    {
        public Module() {

        }

        public void Registre(WsServiceContainer wsContainer)
        {
            wsContainer.RegisterType<IUserDefinedForcesService, UserDefinedForcesService>();
        }
    }
}
