namespace PrideZa.ZennefenGrpcLink;

/// <summary>
/// Both orientations use the link's own enums, not the Zennefen API types.
/// </summary>
internal record ImportParameters(GlobalAxesOrientation GlobalAxesOrientation, LocalAxesOrientation LocalAxesOrientation);
