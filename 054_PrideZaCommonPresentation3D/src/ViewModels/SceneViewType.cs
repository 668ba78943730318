namespace PrideZa.Common.Presentation3D.ViewModels
{
	/// <summary>
	/// Toolbars apply this display mode through ISceneToolbarTarget.SetViewType.
	/// </summary>
	public enum SceneViewType
	{
		Solid,
		Transparent,
		Wireframe,
		// The connection views shown from the front and as a section (050's plate renderer fades plates in them).
		Front,
		Section,
		// The Model Coordinator's views (046): CAD, physical, analytical, their combinations and the handle map.
		Cad,
		CadOnly,
		Physical,
		Analytical,
		VolumeAndSurface,
		CrossSectionAndSegment,
		CrossSectionAndSegmentExceptSegment,
		HandleMap,
		// The whole model as designed, the view of the connection report pictures (113).
		Model,
	}
}
