using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Checkbot.Presentation3D.ViewModels;

/// <summary>The Checkbot 3D scene: its joints, how large they are drawn and which labels show.</summary>
public class CheckbotSceneViewModel3D : SceneViewModel3DBase
{
	private bool _connectionsVisible = true;
	private double _connectionScaleXYZ = 1;
	private bool _connectionLabelsVisible;
	private bool _groupLabelsVisible;

	public CheckbotSceneViewModel3D(IIdeaStructuredLogger logger) : base(logger)
	{
	}

	public bool ConnectionsVisible
	{
		get => _connectionsVisible;
		set => SetProperty(ref _connectionsVisible, value);
	}

	/// <summary>Scale applied to every joint's cube and selection sphere on all three axes.</summary>
	public double ConnectionScaleXYZ
	{
		get => _connectionScaleXYZ;
		set => SetProperty(ref _connectionScaleXYZ, value);
	}

	/// <summary>Joint labels show the joints' names.</summary>
	public bool ConnectionLabelsVisible
	{
		get => _connectionLabelsVisible;
		set => SetProperty(ref _connectionLabelsVisible, value);
	}

	/// <summary>Joint labels show the names of the joints' design groups.</summary>
	public bool GroupLabelsVisible
	{
		get => _groupLabelsVisible;
		set => SetProperty(ref _groupLabelsVisible, value);
	}
}
