/*
 * Declares an immutable row record pairing a dialog tab and an ID with tooltip text.
 */
using PrideZa.LibItemsInProjectEditor.ViewModels;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace SyneLin.MprlClient.ViewModel
{
	internal record CssShapeRow(CssDialogTabs Tab, Guid Id, string ToolTip);

}
