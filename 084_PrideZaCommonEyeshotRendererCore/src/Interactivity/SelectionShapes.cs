using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity;

/// <summary>The rubber band of an area selection while it is dragged, in control pixels (origin top-left).</summary>
public sealed class AreaSelectionViewModel : NotifyWithTracingBase
{
	private bool _isActive;
	private Rectangle _area;

	public AreaSelectionViewModel(IIdeaStructuredLogger logger) : base(logger)
	{
	}

	public bool IsActive
	{
		get => _isActive;
		set => SetProperty(ref _isActive, value);
	}

	public Rectangle Area
	{
		get => _area;
		set => SetProperty(ref _area, value);
	}

	/// <summary>The rectangle spanned by two corners dragged in any direction.</summary>
	public static Rectangle Between(Point a, Point b) =>
		Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
}

/// <summary>The outline of a polygon selection while it is drawn, in control pixels (origin top-left).</summary>
public sealed class PolygonSelectionViewModel : NotifyWithTracingBase
{
	private bool _isActive;
	private IReadOnlyList<Point> _points = Array.Empty<Point>();

	public PolygonSelectionViewModel(IIdeaStructuredLogger logger) : base(logger)
	{
	}

	public bool IsActive
	{
		get => _isActive;
		set => SetProperty(ref _isActive, value);
	}

	public IReadOnlyList<Point> Points
	{
		get => _points;
		set => SetProperty(ref _points, value);
	}
}
