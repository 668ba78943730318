/*
 * Collects the shared identifiers that connect structural-model material editing in the grid to
 * outside handlers. These are a control id, a material data feed, add and edit commands, and a
 * material-type filter parameter. StructuralModelPresenterBuilder compares a descriptor's
 * ControlId against MaterialSelector.
 */
using System;
using System.Collections.Generic;
using CI.StructModel.Libraries.Material;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataFeeds;

namespace PrideZa.PropertyGrid.UI.StructuralModel;

public static class SMPropertyGridIdentifiers
{
    public static readonly string MaterialSelector = "material_selector";

    public static readonly DataFeed<IEnumerable<IMaterial>> SMMaterialFeed =
        new("sm_material_feed");

    public static readonly Command<AddSMMaterialPayload> AddSMMaterial = new("add_sm_material");

    public static readonly Command<IMaterial, IMaterial> EditSMMaterial = new("edit_sm_material");

    /// <summary>
    /// Combines the MaterialType with a callback that takes an IMaterial, so the AddSMMaterial
    /// handler can pass back the material it produced.
    /// </summary>
    public record AddSMMaterialPayload(MaterialType MaterialType, Action<IMaterial> OnMaterialAdded);

    public static readonly Parameter<MaterialType> MaterialFilter =
        new("sm_material_filter");
}
