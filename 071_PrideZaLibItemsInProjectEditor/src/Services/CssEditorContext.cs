using PrideZa.CssData.Materials;
using PrideZa.CssDialogService;

namespace PrideZa.LibItemsInProjectEditor.Services
{
	/// <summary>
	/// What the host hands to one editor dialog: the materials a section may take and their defaults,
	/// the dialogs that add or edit a material, the renderer of the section's picture, and the optional
	/// general-section and cold-formed centerline editors (null turns that support off).
	/// </summary>
	public sealed class CssEditorContext
	{
		public CssEditorContext(
			IMaterialSource materialSource,
			IMaterialDefaultsProvider materialDefaults,
			IMaterialPickerService materialPicker,
			ICssPresentationService presentationService,
			IGcssSupport? gcssSupport = null,
			IColdFormedCenterlineDialog? coldFormedCenterlineDialog = null,
			IMaterialEditService? materialEdit = null)
		{
			MaterialSource = materialSource;
			MaterialDefaults = materialDefaults;
			MaterialPicker = materialPicker;
			Presentation = presentationService;
			Gcss = gcssSupport;
			ColdForm = coldFormedCenterlineDialog;
			MaterialEdit = materialEdit;
		}

		public IMaterialSource MaterialSource { get; }

		public IMaterialDefaultsProvider MaterialDefaults { get; }

		public IMaterialPickerService MaterialPicker { get; }

		/// <summary>Edits a material of the source; null when materials are not edited here.</summary>
		public IMaterialEditService? MaterialEdit { get; }

		public ICssPresentationService Presentation { get; }

		public IGcssSupport? Gcss { get; }

		public IColdFormedCenterlineDialog? ColdForm { get; }
	}
}
