/*
 * Holds a design group's name and selection flag, each raising change notifications;
 * ConnectionViewModel3D listens for Name changes to refresh its joint labels.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Checkbot.Presentation3D.ViewModels;

/// <summary>A design group of Checkbot joints: joints designed together, selected together.</summary>
public class DesignGroupViewModel3D : NotifyWithTracingBase
{
	private string _name = string.Empty;
	private bool _isSelected;

	public DesignGroupViewModel3D(IIdeaStructuredLogger logger) : base(logger)
	{
	}

	public string Name
	{
		get => _name;
		// Null is stored as empty, so a group with no name leaves a joint's CommonLabel as just
		// the joint's own name.
		set => SetProperty(ref _name, value ?? string.Empty);
	}

	public bool IsSelected
	{
		get => _isSelected;
		set => SetProperty(ref _isSelected, value);
	}
}
