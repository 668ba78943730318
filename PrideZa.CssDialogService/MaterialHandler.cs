using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.CssData.Materials;
using PrideZa.CssData.Shapes;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.DataFeeds;

namespace PrideZa.CssDialogService;

/// <summary>
/// The host side of the material slots on a cross-section editor's grid: it feeds the slots the
/// materials of the source (<see cref="MaterialHandlerHelpers.MaterialsFeed"/>, refreshed when the
/// source changes) and answers their Add and Edit commands through the host's dialogs, handing the
/// slot the id to select. Each slot type is offered its default material too, so a slot that holds
/// the default shows it even while the source has none of that type.
/// </summary>
public sealed class MaterialHandler : IDisposable
{
    private readonly IMaterialSource _source;
    private readonly IMaterialDefaultsProvider _defaults;
    private readonly IMaterialPickerService _picker;
    private readonly IMaterialEditService? _edit;
    private readonly ValueDataFeed<Dictionary<int, MaterialRef>> _feed;

    public MaterialHandler(IMaterialSource source, IMaterialDefaultsProvider defaults, IMaterialPickerService picker, IMaterialEditService? edit)
    {
        _source = source;
        _defaults = defaults;
        _picker = picker;
        _edit = edit;
        _feed = new ValueDataFeed<Dictionary<int, MaterialRef>>(Snapshot());
        _source.Changed += OnSourceChanged;
    }

    public void RegisterToPropertyGrid(IPropertyGrid propertyGrid)
    {
        propertyGrid.RegisterDataFeed(MaterialHandlerHelpers.MaterialsFeed, _feed);
        propertyGrid.DelegateCommandHandler.Register(MaterialHandlerHelpers.AddMaterialCommand,
            (MaterialSlotType slotType, Action<int> select) => _picker.ShowAddDialog(slotType, material => Select(material, select)));
        if (_edit != null)
        {
            propertyGrid.DelegateCommandHandler.Register(MaterialHandlerHelpers.EditMaterialCommand,
                (MaterialSlotType slotType, int id, Action<int> select) => _edit.Edit(slotType, id, material => Select(material, select)));
        }
    }

    public void Dispose()
    {
        _source.Changed -= OnSourceChanged;
    }

    private void Select(MaterialRef material, Action<int> select)
    {
        // The slot's list must hold the material before the slot selects it.
        _feed.SetValue(Snapshot());
        select(material.Id);
    }

    private void OnSourceChanged() => _feed.SetValue(Snapshot());

    private Dictionary<int, MaterialRef> Snapshot()
    {
        var materials = _source.Materials.ToDictionary(m => m.Id);
        foreach (MaterialSlotType type in Enum.GetValues<MaterialSlotType>())
        {
            MaterialRef fallback = _defaults.GetDefault(type);
            materials.TryAdd(fallback.Id, fallback);
        }
        return materials;
    }
}
