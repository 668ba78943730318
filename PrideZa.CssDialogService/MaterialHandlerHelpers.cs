using System;
using System.Collections.Generic;
using PrideZa.CssData.Materials;
using PrideZa.CssData.Shapes;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataFeeds;

namespace PrideZa.CssDialogService;

/// <summary>
/// What a material slot on the property grid and the grid's host share: the feed of the materials a
/// slot may take (keyed by material id), the commands by which the slot asks the host to add or edit a
/// material (the host answers with the id to select), and the parameter that tells a slot its type.
/// </summary>
public static class MaterialHandlerHelpers
{
    public static readonly DataFeed<Dictionary<int, MaterialRef>> MaterialsFeed = new("css_materials");

    /// <summary>Add a material for a slot of the given type; the callback takes the new material's id.</summary>
    public static readonly Command<MaterialSlotType, Action<int>> AddMaterialCommand = new("css_add_material");

    /// <summary>Edit the material with the given id in a slot of the given type; the callback takes the id to select.</summary>
    public static readonly Command<MaterialSlotType, int, Action<int>> EditMaterialCommand = new("css_edit_material");

    public static readonly Parameter<MaterialSlotType> SlotTypeParameter = new("css_material_slot_type");
}
