using System;
using PrideZa.CssData.Materials;
using PrideZa.CssData.Shapes;

namespace PrideZa.CssDialogService;

/// <summary>The host's dialog that adds a material for a slot of the cross-section editor.</summary>
public interface IMaterialPickerService
{
    /// <summary>Shows the dialog; <paramref name="onPicked"/> gets the material added to the source (not called on cancel).</summary>
    void ShowAddDialog(MaterialSlotType slotType, Action<MaterialRef> onPicked);
}

/// <summary>The host's dialog that edits a material of the source.</summary>
public interface IMaterialEditService
{
    /// <summary>Edits material <paramref name="materialId"/>; <paramref name="onEdited"/> gets the material to select (not called on cancel).</summary>
    void Edit(MaterialSlotType slotType, int materialId, Action<MaterialRef> onEdited);
}
