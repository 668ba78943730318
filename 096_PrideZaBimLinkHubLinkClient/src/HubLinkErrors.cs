using System.Linq;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.LinkClient
{
	/// <summary>
	/// .NET-side half of the HUB link refusal convention.
	/// </summary>
	internal static class HubLinkErrors
	{
		/// <summary>
		/// Protobuf repeated strings reject null, so null args are sent as empty strings.
		/// </summary>
		internal static LinkError ToProto(LinkFailureException refusal) => new LinkError
		{
			Code = (LinkErrorCode)refusal.Code,
			Args = { refusal.Args.Select(arg => arg ?? string.Empty) },
		};
	}
}
