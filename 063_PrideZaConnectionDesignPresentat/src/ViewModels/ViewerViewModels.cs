using System;
using PrideZa.ConnectionChecks.Service;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

/// <summary>
/// The viewer of a connection of an IdeaCon project. It has no model at creation: it gets its models from
/// the connection data model service.
/// </summary>
public sealed class IdeaConViewerViewModel
{
    private readonly IConnectionDataModelService connectionDataModelService;

    public IdeaConViewerViewModel(Scene3DViewModel scene3D, IConnectionDataModelService connectionDataModelService)
    {
        Scene3D = scene3D ?? throw new ArgumentNullException(nameof(scene3D));
        this.connectionDataModelService = connectionDataModelService;
    }

    public IScene3DViewModel Scene3D { get; }
}

/// <summary>
/// The viewer of a connection of the web service. It has no model at creation: it gets its models from the
/// connection data model service.
/// </summary>
public sealed class WsConViewerViewModel
{
    private readonly IConnectionDataModelService connectionDataModelService;

    public WsConViewerViewModel(Scene3DViewModel scene3D, IConnectionDataModelService connectionDataModelService)
    {
        Scene3D = scene3D ?? throw new ArgumentNullException(nameof(scene3D));
        this.connectionDataModelService = connectionDataModelService;
    }

    public IScene3DViewModel Scene3D { get; }
}

/// <summary>
/// The viewer of a model without a scene; it gets its models from the connection data model service.
/// </summary>
public sealed class ModelViewerViewModel
{
    private readonly IConnectionDataModelService connectionDataModelService;

    public ModelViewerViewModel(IConnectionDataModelService connectionDataModelService)
    {
        this.connectionDataModelService = connectionDataModelService;
    }
}
