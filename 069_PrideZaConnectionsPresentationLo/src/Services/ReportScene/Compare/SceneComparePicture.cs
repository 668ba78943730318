namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare
{
	using System;

	using SyneLin.Connections.Model;

	using PrideZa.Connections.PresentationLogic.Dto;

	/// <summary>
	/// One picture offered to an <see cref="ISceneCompareOutput"/>: a connection and one view of it, with the comparison's verdict and what each engine made of it.
	/// </summary>
	/// <param name="Model">The connection the picture is of.</param>
	/// <param name="Settings">The view which was pictured.</param>
	/// <param name="RoutedTo">Which of the two scenes this ran through.</param>
	/// <param name="ReasonKind">The kind of <paramref name="Reason"/>.</param>
	/// <param name="Reason">Why this ran through the one it ran through.</param>
	/// <param name="NewSceneIgnores">What the new scene ignores.</param>
	/// <param name="InReport">Which scene the picture is part of in a report.</param>
	/// <param name="LegacyError">The legacy engine's exception, or null when nothing went wrong.</param>
	/// <param name="NewError">The new scene's exception, or null when nothing went wrong.</param>
	public sealed record SceneComparePicture(
		IConnectionModel Model,
		ViewportSettings Settings,
		ComparedScene RoutedTo,
		string ReasonKind = "",
		string Reason = "",
		string NewSceneIgnores = "",
		ComparedScene? InReport = null,
		Exception? LegacyError = null,
		Exception? NewError = null);
}
