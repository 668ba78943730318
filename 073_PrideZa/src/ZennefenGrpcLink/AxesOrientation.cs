namespace PrideZa.ZennefenGrpcLink;

/// <summary>Which way the global Z axis of the Zennefen model points.</summary>
internal enum GlobalAxesOrientation
{
	ZUp,
	ZDown,
}

/// <summary>How the local axes of the Zennefen model's members are oriented.</summary>
internal enum LocalAxesOrientation
{
	ZUp,
	ZDown,
	YUpXDirection,
	YUpZDirection,
}
