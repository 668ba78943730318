using System;
using PrideZa.CssData.Shapes;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.PropertyGrid.Commands;

namespace PrideZa.LibItemsInProjectEditor
{
	/// <summary>
	/// The commands the cross-section editor's property controls send to the editor that hosts the grid
	/// (071's CssEditDialogViewModel, 064's CssVM3 register the handlers).
	/// </summary>
	public static class LibItemsInProjectEditorCommands
	{
		/// <summary>Pick a library section for a shape control; answered with the new value, or null.</summary>
		public static readonly Command<ShapeControlValue, ShapeControlValue> OpenSelectCssShapeDialog = new("lib_items_open_select_css_shape_dialog");

		/// <summary>Load the library sections a shape control offers; answered with whether its dialog can open.</summary>
		public static readonly Command<ShapeControlValue, bool> InitializeShapeControl = new("lib_items_initialize_shape_control");

		/// <summary>Pick a general cross-section from the library; answered with the new value, or null.</summary>
		public static readonly Command<GcssShapeControlValue, GcssShapeControlValue> OpenSelectGcssShapeDialog = new("lib_items_open_select_gcss_shape_dialog");

		/// <summary>Edit a general cross-section in its editor; answered with the edited value, or null.</summary>
		public static readonly Command<EditButtonPropertyValue, EditButtonPropertyValue> OpenGcssEditDialog = new("lib_items_open_gcss_edit_dialog");

		/// <summary>Edit a cold-formed centerline; the action gets the confirmed centerline.</summary>
		public static readonly Command<(ColdFormedCenterline centerline, Action<ColdFormedCenterline> apply)> OpenThinWalledSectionDialog = new("lib_items_open_thin_walled_section_dialog");
	}
}
