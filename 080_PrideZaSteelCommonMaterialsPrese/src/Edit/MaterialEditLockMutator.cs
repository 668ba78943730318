/*
 * Locks the property grid while IsLocked is true by answering both the initialize and values-set
 * mutator calls with one output that marks every property read-only.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.SteelCommon.Materials.PresentationLogic.Edit;

/// <summary>Makes every property of the grid read-only while <see cref="IsLocked"/>.</summary>
public sealed class MaterialEditLockMutator : IInitializePropertyMutator, IValuesSetPropertyMutator
{
    /// <summary>
    /// Starts true, so the grid is read-only until a caller unlocks it.
    /// </summary>
    public bool IsLocked { get; set; } = true;

    public bool IsEnabled(IPropertyServiceContext context) => IsLocked;

    public IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context) => Lock();

    /// <summary>
    /// Reapplies the same lock after values are set.
    /// </summary>
    public IPropertyMutatorOutput? OnValuesSet(IPropertyServiceContext context) => Lock();

    private static IPropertyMutatorOutput Lock()
    {
        var output = new PropertyMutatorOutput();
        output.ModifyAll(PropertyParameter.IsReadOnly, true);
        return output;
    }
}
