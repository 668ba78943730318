using System.Drawing.Imaging;
using System.Globalization;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Strategies;

namespace PrideZa.Connections.Report.DTOs;

/// <summary>The results a check picture shows: those of the nodes or those of the elements.</summary>
public enum eResultNodesElements
{
	Elements,
	Nodes,
}

/// <summary>The settings of the 2D legend drawn beside a result picture; its name names the legend's picture file.</summary>
public record Image2DSettings : ImageSettingsBase
{
	public Image2DSettings(CultureInfo cultureInfo, string name)
	{
		CultureInfo = cultureInfo;
		Name = name;
		Width = 200;
		Height = 500;
	}
}
