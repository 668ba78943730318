using System;
using PrideZa.Models.Connection;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

/// <summary>
/// Holds the model a design dialog works on; setting another model raises <see cref="ModelChanged"/>.
/// </summary>
public sealed class ModelHolder : IModelHolder
{
    private IConnectionDataModel model;

    public ModelHolder(IConnectionDataModel model)
    {
        this.model = model;
    }

    public event EventHandler ModelChanged;

    public IConnectionDataModel Model
    {
        get => model;
        set
        {
            if (ReferenceEquals(model, value))
            {
                return;
            }

            model = value;
            ModelChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
