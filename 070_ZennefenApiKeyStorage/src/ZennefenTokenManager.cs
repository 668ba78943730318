/*
 * Gives the shared integration token manager base class the Zennefen credential key and endpoint
 * settings. It also passes the credential manager and a gRPC validation callback to the base, and
 * adds no methods of its own.
 */
using System;
using System.Threading.Tasks;
using PrideZa.Common.Tools;
using PrideZa.IntegrationToolCommon.Services;

namespace Zennefen.ApiKeyStorage
{
	public class ZennefenTokenManager : IntegrationTokenManagerBase
	{
		public ZennefenTokenManager(IWindowsCredentialManager credentialManager, Func<string, Task<bool>> validateViaGrpc) : base(credentialManager, validateViaGrpc)
		{
		}

		protected override string CredentialKey => "Zennefen-Api-Key";
		protected override string ApiKeyHeader => "";
		protected override string ValidationPath => "";
		protected override string? HealthCheckPath => null;
	}
}
