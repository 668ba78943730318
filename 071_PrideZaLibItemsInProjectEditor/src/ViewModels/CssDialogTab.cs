namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
    /// <summary>
    /// A tab of the CSS dialogs.
    /// </summary>
    public record CssDialogTab(CssDialogTabs Tab, string Header, string AutomationId);
}
