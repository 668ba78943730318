using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Checkbot.Presentation3D.ViewModels;

/// <summary>
/// A joint of the Checkbot scene, drawn as a cube of <see cref="Size"/> at its LCS origin, coloured by its
/// <see cref="CalculationStatus"/>, and labelled with its name, its design group's name or both.
/// </summary>
public class ConnectionViewModel3D : ViewModel3DBase
{
	private string _name = string.Empty;
	private DesignGroupViewModel3D? _designGroup;
	private bool _isInHighlightedGroup;
	private CalculationStatus _calculationStatus;
	private double _size = 1;

	public ConnectionViewModel3D(CheckbotSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Scene = scene;
	}

	public new CheckbotSceneViewModel3D Scene { get; }

	public string Name
	{
		get => _name;
		set
		{
			if (SetProperty(ref _name, value ?? string.Empty))
			{
				RaisePropertyChanged(nameof(CommonLabel), null, CommonLabel);
			}
		}
	}

	public DesignGroupViewModel3D? DesignGroup
	{
		get => _designGroup;
		set
		{
			var old = _designGroup;
			if (SetProperty(ref _designGroup, value))
			{
				// The group's name is the joint's group name, so its renames are passed on.
				if (old != null)
				{
					old.PropertyChanged -= DesignGroup_PropertyChanged;
				}

				if (value != null)
				{
					value.PropertyChanged += DesignGroup_PropertyChanged;
				}

				RaiseGroupNameChanged();
			}
		}
	}

	/// <summary>Name of the joint's design group; empty outside any group.</summary>
	public string GroupName => DesignGroup?.Name ?? string.Empty;

	/// <summary>The label showing both names: the joint's, then its group's when it has one.</summary>
	public string CommonLabel => string.IsNullOrEmpty(GroupName) ? Name : $"{Name} ({GroupName})";

	/// <summary>Another joint of the same design group is highlighted.</summary>
	public bool IsInHighlightedGroup
	{
		get => _isInHighlightedGroup;
		set => SetProperty(ref _isInHighlightedGroup, value);
	}

	public CalculationStatus CalculationStatus
	{
		get => _calculationStatus;
		set => SetProperty(ref _calculationStatus, value);
	}

	/// <summary>Edge length of the joint's cube.</summary>
	public double Size
	{
		get => _size;
		set => SetProperty(ref _size, value);
	}

	public override string GetName() => Name;

	private void DesignGroup_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(DesignGroupViewModel3D.Name))
		{
			RaiseGroupNameChanged();
		}
	}

	private void RaiseGroupNameChanged()
	{
		RaisePropertyChanged(nameof(GroupName), null, GroupName);
		RaisePropertyChanged(nameof(CommonLabel), null, CommonLabel);
	}
}
