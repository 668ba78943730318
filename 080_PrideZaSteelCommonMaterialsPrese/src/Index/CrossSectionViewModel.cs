using System;
using System.Collections.Generic;
using CI;
using PrideZa.CssShapes.Models;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials;

namespace PrideZa.SteelCommon.Materials.PresentationLogic.Index;

/// <summary>
/// A cross-section entry as the detail pane edits it: the stored cross-section, its editor model, the
/// materials its slots may take, its design code's country and its characteristics.
/// </summary>
public sealed record CrossSectionViewModel(
    Guid Id,
    SingleComponentCrossSection Original,
    ICssModel Model,
    IReadOnlyList<MaterialBase> Materials,
    CountryCode CountryCode,
    CrossSectionCharacteristics? Characteristics);
