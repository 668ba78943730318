/*
 * Adapts DataModel cross-sections and materials to the generic CSS selector dialog. Edit converts
 * an existing cross-section into a CSS model, opens the editor in change mode and maps the result
 * back onto the original. AddNew opens the editor in add mode and builds a fresh cross-section
 * from the result. Each call builds one DataModelMaterialSource from the given materials and
 * country code. That same instance goes to the converter, the editor context, the material picker
 * and the general cross-section support, so they all work against one material set for that call.
 */
using CI;
using SyneLin.MPRL;
using PrideZa.CssData.Materials;
using PrideZa.CssData.Shapes;
using PrideZa.CssDialogService;
using PrideZa.CssShapes.Models;
using PrideZa.CssShapes.Services;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.SharedSettings.Providers;
using PrideZa.UserMprl;
using PrideZa.UserMprl.StructModelAdapter.Services;
using System;
using System.Collections.Generic;

namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter;

/// <summary>
/// Entry point for DataModel cross-section CSS dialogs.
/// </summary>
public sealed class DataModelCssEditorService
{
    private readonly IPropertyGridCreator _creator;
    private readonly IPGNumberStepsService _stepsService;
    private readonly IUserMprlDatabaseService _userMprlDatabaseService;
    private readonly IGetMprlElement _getMprlElement;
    private readonly DataModelCrossSectionConverter _crossSectionConverter;
    private readonly ICssDefaultsService _defaultsService;
    private readonly IColdFormedCenterlineDialog _coldFormedCenterlineDialog;
    /// <summary>
    /// Optional; when it is null, GcssSupport yields null and the editor context gets no general
    /// cross-section support.
    /// </summary>
    private readonly IDataModelGeneralCrossSectionEditor? _generalCrossSectionEditor;

    public DataModelCssEditorService(
        IPropertyGridCreator creator,
        IPGNumberStepsService stepsService,
        IUserMprlDatabaseService userMprlDatabaseService,
        IGetMprlElement getMprlElement,
        Func<CssStringFormatter> createNameFormatter,
        IColdFormedCenterlineDialog coldFormedCenterlineDialog,
        IDataModelGeneralCrossSectionEditor? generalCrossSectionEditor)
    {
        _coldFormedCenterlineDialog = coldFormedCenterlineDialog;
        _generalCrossSectionEditor = generalCrossSectionEditor;
        _creator = creator;
        _stepsService = stepsService;
        _userMprlDatabaseService = userMprlDatabaseService;
        _getMprlElement = getMprlElement;
        // Built from the same MPRL lookup passed to the editor; it is used only by the
        // default-model factories handed to the editor.
        _defaultsService = new CssDefaultsService(getMprlElement);
        // Created once and reused by every Edit and AddNew call; the name formatter factory is
        // passed through, so the converter can create formatters as it needs them.
        _crossSectionConverter = new DataModelCrossSectionConverter(
            new DataModelShapeConverter(),
            createNameFormatter);
    }

    /// <summary>
    /// Opens the CSS selector dialog for an existing cross-section; returns the updated cross-section or null when cancelled.
    /// </summary>
    public CrossSection? Edit(
        CrossSection crossSection,
        IReadOnlyList<MaterialBase> availableMaterials,
        CountryCode countryCode,
        IDataModelMaterialPicker picker,
        CssSelectorDialogFilter filter,
        ISharedSettingsProvider settings)
    {
        // The source instance is passed as both the first and second context arguments, to the
        // converter and to the picker adapter, so they all see the same materials.
        var materials = new DataModelMaterialSource(availableMaterials, countryCode);
        // Converting before the dialog opens lets the editor start from the cross-section's
        // current shape and materials.
        var model = _crossSectionConverter.ToModel(crossSection, materials);
        IMaterialPickerService pickerService = new DataModelMaterialPicker(picker, materials);
        var context = new CssEditorContext(
            materials,
            materials,
            pickerService,
            presentationService: new GeometryCssPresentationService(),
            gcssSupport: GcssSupport(materials),
            coldFormedCenterlineDialog: _coldFormedCenterlineDialog);
        var editor = EditorWith(settings);
        // The factory builds a default model for a shape id chosen in the dialog; materials are
        // always visible here, unlike AddNew, where the caller decides.
        ICssModel? result = editor.Change(
            context,
            model,
            filter,
            shapeId => _crossSectionConverter.CreateDefaultModel(shapeId, countryCode, materials, _defaultsService, materialsVisible: true));

        // A null result means the dialog was cancelled; otherwise the original cross-section is
        // passed so the edit is built relative to it.
        return result == null
            ? null
            : _crossSectionConverter.ToEditedCrossSection(result, crossSection, materials);
    }

    /// <summary>
    /// Opens the CSS selector dialog to create a new cross-section; returns null when cancelled.
    /// </summary>
    public CrossSection? AddNew(
        IReadOnlyList<MaterialBase> availableMaterials,
        CountryCode countryCode,
        IDataModelMaterialPicker picker,
        CssSelectorDialogFilter filter,
        ISharedSettingsProvider settings,
        bool materialsVisible = true)
    {
        var materials = new DataModelMaterialSource(availableMaterials, countryCode);
        IMaterialPickerService pickerService = new DataModelMaterialPicker(picker, materials);
        var context = new CssEditorContext(
            materials,
            materials,
            pickerService,
            presentationService: new GeometryCssPresentationService(),
            gcssSupport: GcssSupport(materials),
            coldFormedCenterlineDialog: _coldFormedCenterlineDialog);
        var editor = EditorWith(settings);
        // Add mode has no starting model; materialsVisible only reaches the default-model factory.
        ICssModel? result = editor.Add(
            context,
            filter,
            shapeId => _crossSectionConverter.CreateDefaultModel(shapeId, countryCode, materials, _defaultsService, materialsVisible));

        // Unlike Edit, this builds a new cross-section from the model alone.
        return result == null ? null : _crossSectionConverter.CreateCrossSection(result, materials);
    }

    /// <summary>
    /// Returns null when no general cross-section editor was injected, which leaves general shapes
    /// without edit support in the dialog.
    /// </summary>
    private IGcssSupport? GcssSupport(DataModelMaterialSource materials)
    {
        if (_generalCrossSectionEditor == null)
        {
            return null;
        }

        return new DataModelGcssSupport(_generalCrossSectionEditor, materials);
    }

    /// <summary>
    /// A new editor service is created per call because the settings provider is supplied per call,
    /// while the other dependencies are shared.
    /// </summary>
    private CssEditorService EditorWith(ISharedSettingsProvider settings)
    {
        return new CssEditorService(
            _creator,
            _stepsService,
            _userMprlDatabaseService,
            _getMprlElement,
            settings);
    }

    /// <summary>
    /// Connects the editor's edit button for general steel cross-sections to the injected DataModel
    /// editor, using the per-call material source.
    /// </summary>
    private sealed class DataModelGcssSupport : IGcssSupport
    {
        private readonly IDataModelGeneralCrossSectionEditor _editor;
        private readonly DataModelMaterialSource _materials;

        public DataModelGcssSupport(
            IDataModelGeneralCrossSectionEditor editor,
            DataModelMaterialSource materials)
        {
            _editor = editor;
            _materials = materials;
        }

        /// <summary>
        /// Read from the material source on each access, so it reflects the source's current
        /// default steel slot.
        /// </summary>
        public int DefaultSteelMaterialId => _materials.GetDefault(MaterialSlotType.Steel).Id;

        public EditButtonPropertyValue? Edit(EditButtonPropertyValue data)
        {
            (GeneralCrossSectionShapeData, int[])? result = DataModelGeneralCrossSectionEditing.Edit(
                _editor,
                data.Shape.Data,
                data.Materials,
                _materials);

            // No value means the general editor was cancelled, and null is passed back to the
            // caller.
            if (!result.HasValue)
            {
                return null;
            }

            // Wraps the edited shape data in a steel general shape, with the material id array
            // returned alongside it.
            return new EditButtonPropertyValue
            {
                Shape = new ShapeSteelGcss(result.Value.Item1),
                Materials = result.Value.Item2
            };
        }
    }

    /// <summary>
    /// Adapts the host's material picker to the CSS editor's picker interface.
    /// </summary>
    private sealed class DataModelMaterialPicker : IMaterialPickerService
    {
        private readonly IDataModelMaterialPicker _host;
        private readonly DataModelMaterialSource _source;

        public DataModelMaterialPicker(IDataModelMaterialPicker host, DataModelMaterialSource source)
        {
            _host = host;
            _source = source;
        }

        public void ShowAddDialog(MaterialSlotType slotType, Action<MaterialRef> onPicked)
        {
            // The picked material is routed through AddOrReuse, so the callback gets a reference
            // from the shared source instead of the raw material; the host decides whether and
            // when the callback runs.
            _host.Pick(slotType, material => onPicked(_source.AddOrReuse(material)));
        }
    }
}
