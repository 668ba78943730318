using System;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
    /// <summary>
    /// A button of the CSS dialogs.
    /// </summary>
    public record CssDialogButton(CssDialogTabs Tab, Guid Id, string ToolTip, string Icon, string AutomationId)
    {
        /// <summary>
        /// Creates a button without a UI test identifier.
        /// </summary>
        public CssDialogButton(CssDialogTabs Tab, Guid Id, string ToolTip, string Icon)
            : this(Tab, Id, ToolTip, Icon, string.Empty)
        {
        }
    }
}
