/*
 * Describes a custom perspective camera view through its distance, rotation, location, target and
 * zoom values.
 */
using CI.Geometry3D;
using CI.GraphicModel;

namespace PrideZa.Connections.PresentationLogic.Dto;

/// <summary>
/// Every instance passes the same fixed arguments to the base settings, so only the camera fields
/// differ between instances.
/// </summary>
public record CustomViewportSettings(
    double CameraDistance,
    CameraRotation CameraRotation,
    IPoint3D CameraLocation,
    IPoint3D CameraTarget,
    double ZoomFactor,
    double ZoomReferenceSize)
    : ViewportSettings(
        3000,
        3000,
        false,
        false,
        false,
        DisplayTypeMode.Shaded,
        CameraProjection.Perspective);
