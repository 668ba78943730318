/*
 * Binds the shared Midas client to the "gen" route prefix; both constructors only forward to the
 * base, so requests go to paths like gen/db/node.
 */
using PrideZa.Diagnostics;
using System.Net.Http;

namespace MidasNX.Client.Services
{
    public class MidasGenNXHttpClient : MidasBaseHttpClient
    { 
        public MidasGenNXHttpClient(IIdeaLogger logger, string baseUrl, string token)
            : base(logger, baseUrl, token)
        {
        }

        public MidasGenNXHttpClient(IIdeaLogger logger, string baseUrl, string token, HttpMessageHandler handler)
            : base(logger, baseUrl, token, handler)
        {
        }

        public override string Product => "gen";
    }
}
