using System;
using System.Collections.Generic;
using PrideZa.Mvvm.Command;
using PrideZa.SteelCommon.Materials.PresentationLogic.Index;
using PrideZa.SteelCommon.Translations.Materials;

namespace PrideZa.SteelCommon.Materials.PresentationLogic;

/// <summary>One place the current entry is used, with the command that shows it.</summary>
public sealed class MaterialReferenceRowViewModel
{
    public MaterialReferenceRowViewModel(MaterialReference reference, Action<MaterialReference> locate)
    {
        Reference = reference;
        LocateCommand = new DelegateCommand(() => locate(reference));
    }

    public MaterialReference Reference { get; }

    public string Name => Reference.Name;

    public System.Windows.Input.ICommand LocateCommand { get; }
}

/// <summary>The places of one kind the current entry is used.</summary>
public sealed class MaterialReferenceGroupViewModel(string header, IReadOnlyList<MaterialReferenceRowViewModel> rows)
{
    public string Header { get; } = header;

    public IReadOnlyList<MaterialReferenceRowViewModel> Rows { get; } = rows;
}

/// <summary>Display text of <see cref="MaterialsSourceType"/>.</summary>
public static class MaterialsSourceDisplay
{
    public static string Label(MaterialsSourceType source) => source switch
    {
        MaterialsSourceType.Design => Resources.Materials_Source_Design,
        MaterialsSourceType.Library => Resources.Materials_Source_Library,
        _ => source.ToString(),
    };
}
