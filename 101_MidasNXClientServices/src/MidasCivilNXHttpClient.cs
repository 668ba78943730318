/*
 * Binds the shared Midas client to the "civil" route prefix; both constructors only forward to the
 * base, so requests go to paths like civil/db/node.
 */
using PrideZa.Diagnostics;
using System.Net.Http;

namespace MidasNX.Client.Services
{
    public class MidasCivilNXHttpClient : MidasBaseHttpClient
    {
        public MidasCivilNXHttpClient(IIdeaLogger logger, string baseUrl, string token)
            : base(logger, baseUrl, token)
        {
        }

        public MidasCivilNXHttpClient(IIdeaLogger logger, string baseUrl, string token, HttpMessageHandler handler)
            : base(logger, baseUrl, token, handler)
        {
        }

        public override string Product => "civil";
    }
}
