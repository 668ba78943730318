using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.FeaLinkSupport;

/// <summary>A model that can say why the link leaves one of its members out of an export.</summary>
internal interface IMemberLeaveOutReasons
{
	/// <summary>Why the member is left out.</summary>
	SkipReason ReasonToLeaveOut(Identifier<IIdeaMember1D> member);
}
