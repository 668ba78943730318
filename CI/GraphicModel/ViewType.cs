namespace CI.GraphicModel
{
	/// <summary>The standard views of a 3D viewport.</summary>
	public enum ViewType
	{
		Top,
		Bottom,
		Front,
		Rear,
		Back,
		Left,
		Right,
		Isometric,
		Dimetric,
		Trimetric,

		/// <summary>The isometric view of the report canvas (the gallery's default).</summary>
		keCanvasIsometric6,

		/// <summary>The view of the whole model as the user left it.</summary>
		Model,

		/// <summary>The oblique views of the legacy viewport (045 looks along (1, -2, 1.4) and (1, -1.6, 1.2)).</summary>
		Reserved2,
		Reserved3,
	}

	/// <summary>How a viewport draws the model.</summary>
	public enum DisplayTypeMode
	{
		Surfaces,
		Shaded,
		HiddenLines,
		EntityColor,
	}

	/// <summary>The camera projection of a viewport.</summary>
	public enum CameraProjection
	{
		Parallel,
		Perspective,
		Isometric,
	}
}
