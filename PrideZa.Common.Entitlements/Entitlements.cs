using System;

namespace PrideZa.Common.Entitlements;

/// <summary>How an entitlement lets its element be used.</summary>
public enum EntitlementState
{
	/// <summary>The element is usable.</summary>
	Allowed,

	/// <summary>The element shows, disabled, under a lock with a call-to-action.</summary>
	Locked,

	/// <summary>The element is collapsed.</summary>
	Hidden,
}

/// <summary>What a user did with an entitlement-marked element.</summary>
public enum EntitlementUsage
{
	/// <summary>An allowed element was used.</summary>
	Used,

	/// <summary>The lock of a locked element was clicked.</summary>
	ClickedLock,

	/// <summary>The call-to-action of a locked element opened.</summary>
	OpenedCallToAction,

	/// <summary>Help (F1) was pressed while a call-to-action was open.</summary>
	PressedHelp,
}

/// <summary>The licensing service the state of an entitlement is taken from.</summary>
public interface IEntitlementService
{
	/// <summary>Raised when the licence mode changes, so every entitlement state must be read again.</summary>
	event EventHandler? ModeChanged;

	/// <summary>The current state of the entitlement <paramref name="id"/>.</summary>
	EntitlementState GetState(string id);
}

/// <summary>Logs how entitlement-marked elements are used.</summary>
public interface IEntitlementUsageLogger
{
	void Log(string id, EntitlementUsage usage);
}

/// <summary>Tells whether the application is within the scope in which entry-mode entitlements apply.</summary>
public interface IEntitlementScope
{
	/// <summary>Raised when <see cref="IsWithinEntryScope"/> may have changed.</summary>
	event EventHandler? IsWithinEntryScopeChanged;

	bool IsWithinEntryScope { get; }
}
