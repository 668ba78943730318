using System.Windows.Controls;

namespace PrideZa.Common.Entitlements.Wpf;

/// <summary>Creates the call-to-action of a <see cref="Entitlement"/> locked control.</summary>
public interface IEntitlementCallToAction
{
	/// <summary>Creates the tool-tip of the control that is locked.</summary>
	public ToolTip CreateToolTip(string id);
}
