/*
 * Supplies the window settings and header text for the cross-section dialogs: a navigator window
 * that can be resized and whose height follows its content, and a shape browser with a fixed
 * starting size.
 */
using PrideZa.Common.Wpf.Dialogs;
using PrideZa.Translation;


namespace PrideZa.LibItemsInProjectEditor.Services
{
    public static class CssDialogWindowOptions
    {
        public static string NavigatorTitle => Resources.CssTypeNavigatorDialog_Cross_Section_navigator_Header;

        /// <summary>
        /// The property creates a new object on every read, so a caller that changes the returned
        /// options does not alter later dialogs; no Title is set because the flow dialog binds its
        /// title to the view model instead.
        /// </summary>
        public static DialogWindowOptions Flow => new DialogWindowOptions
        {
            AutomationId = "Cross_Section_navigator",
            ShowMaximizeButton = false,
            Width = 750,
            MinWidth = 600,
            MinHeight = 480,
            SizeToContentHeight = true,
            Resizable = true
        };

        public static DialogWindowOptions ShapeBrowser => new DialogWindowOptions
        {
            Title = Resources.Shape,
            Width = 450,
            Height = 680,
            MinWidth = 350,
            MinHeight = 400,
            ShowMaximizeButton = false
        };
    }
}
