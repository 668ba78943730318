/*
 * Immutable record holding one shape entry's id, name, icon name and automation id.
 */
using System;
using System.Windows;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
    public sealed record CssShapeViewModel(Guid Id, string Name, string IconName, string AutomationId);
}
