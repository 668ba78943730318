// Stands in for the product's licence service (IEntitlementService), which is not in the code base.
// A licence stand-in always refuses: every entitlement id reads Locked, and the mode never changes.
using System;

namespace PrideZa.Common.Entitlements.StandIn;

public sealed class RefusingEntitlementService : IEntitlementService
{
	/// <summary>Never raised: the refusing service has one mode only.</summary>
	public event EventHandler? ModeChanged { add { } remove { } }

	public EntitlementState GetState(string id)
	{
		ArgumentNullException.ThrowIfNull(id);
		return EntitlementState.Locked;
	}
}
