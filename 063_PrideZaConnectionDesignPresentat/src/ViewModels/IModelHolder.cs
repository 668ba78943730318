/*
 * Gives the current connection model and signals when it changes.
 */
using System;
using PrideZa.Models.Connection;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

public interface IModelHolder
{
    IConnectionDataModel Model { get; }

    event EventHandler ModelChanged;
}
