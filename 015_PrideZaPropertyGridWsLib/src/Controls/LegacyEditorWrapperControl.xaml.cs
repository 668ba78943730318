/*
 * WPF property grid control that hosts an editor built by ILegacyPropertyItemCreator for a DataRec
 * value. On each presenter state change it reads the value, the required DefineRec definition and
 * the first filter from the parameters. The editor is rebuilt only when the definition's Id or
 * Type changes. A changed filter is copied field by field into the filter instance the editor
 * holds, and a changed Data value is written into the held record before the item is refreshed.
 * Edits from the editor come back through OnPropertyChange and go to SetValue.
 */
using System.Linq;
using System.Windows;
using SyneLin.Controls.PropertyGrid;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.UI.Controls;

namespace PrideZa.PropertyGrid.WsLib.Controls;

/// <summary>
/// Interaction logic for LegacyEditorWrapperControl
/// </summary>
internal partial class LegacyEditorWrapperControl : PGControl<DataRec>
{
	private DefineRec? _define;
	private DataRec? _data;
	private DataRec? _filter;
	private LegacyPropertyItemWrapper? _propertyItem;
	
	/// <summary>
	/// Both detectors compare only Id and Type through value tuples, so changes to other members do
	/// not count as changes.
	/// </summary>
	private readonly ChangeDetector<DefineRec> _defineChanged;
	private readonly ChangeDetector<DataRec> _filterChanged;
	private readonly ILegacyPropertyItemCreator _legacyPropertyItemCreator;

	public LegacyEditorWrapperControl(ILegacyPropertyItemCreator legacyPropertyItemCreator)
	{
		InitializeComponent();
		_legacyPropertyItemCreator = legacyPropertyItemCreator;
		_defineChanged = new ChangeDetector<DefineRec>(x => (x.Id, x.Type));
		_filterChanged = new ChangeDetector<DataRec>(x => (x.Id, x.Type));
		DataContext = this;
	}

	protected override void OnStateChanged(Presentation.Properties.PropertyPresenterState<DataRec> state)
	{
		DisplayName = state.DisplayName ?? string.Empty;

		DataRec data = state.PropertyValue.SingleValue;
		DefineRec define = state.Parameters.Get<DefineRec>(LibItemParameters.Definition) ??
		                   throw new System.InvalidOperationException("DefineRec is not set");
		DataRec? filter = state.Parameters.Get<DataRec[]>(LibItemParameters.Filters)?.FirstOrDefault();
			
		Visibility = state.IsVisible ? Visibility.Visible : Visibility.Collapsed;
			
		// Define is same = nothing changed
		if (_defineChanged.Check(define))
		{
			// When no filter is given, one carrying the definition's Id is created and pushed as
			// the baseline, so the Check that follows sees no change for it.
			filter ??= new DataRec { Id = define.Id };
			_filter = filter;
			_filterChanged.Push(filter);
			CreateControl(define, data, filter);
		}

		if (_filterChanged.Check(filter))
		{
			// Fields are copied into the existing _filter instead of replacing it, because the
			// editor was created with that instance.
			_filter.TypeValue = filter.TypeValue;
			_filter.Type = filter.Type;
			_filter.Data = filter.Data;
		}
		
		// Only the Data member is compared and copied into the record the editor was built with,
		// and then the item is refreshed so the editor shows it.
		if (_data.Data != data.Data)
		{
			_data.Data = data.Data;
			_propertyItem.Refresh();
		}
	}

	private void CreateControl(DefineRec define, DataRec? data, DataRec? filter)
	{
	    _define = define;
	    _data = data;
	    _filter = filter;
		IPropertyGridItem propertyItem = _legacyPropertyItemCreator.CreatePropertyItem(define, data, filter, OnPropertyChange);
	    _propertyItem = new LegacyPropertyItemWrapper(propertyItem, pgLabel);
		ccControl.Content = _propertyItem.Editor;
	}

	private void OnPropertyChange(DataRec? newData)
    {
    	SetValue(new DataRec(newData), oldValueFromEditor: true, force: true);
    }
	
	/// <summary>
	/// Class that adapts the PropertyGridItem and its Editor to our new logic.
	/// </summary>
	private sealed class LegacyPropertyItemWrapper
	{
		private readonly IPropertyGridItem _propertyGridItem;
		private readonly ValueEditorBase _editor;
		
		public ValueEditorBase Editor => _editor;	
		
		public LegacyPropertyItemWrapper(IPropertyGridItem propertyGridItem, PropertyGridLabel? label)
		{
			_propertyGridItem = propertyGridItem;
			// The editor is obtained from the property item and the label; Refresh reloads the
			// item after the record has changed underneath it.
			_editor = EditorService.GetEditor(propertyGridItem, label);
		}

		public void Refresh() => _propertyGridItem.Refresh();
	}
}
