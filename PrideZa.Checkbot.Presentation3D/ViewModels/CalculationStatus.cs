namespace PrideZa.Checkbot.Presentation3D.ViewModels;

/// <summary>Where the calculation of a Checkbot joint stands.</summary>
public enum CalculationStatus
{
	NotStrictlyDefined,
	Queue,
	Calculating,
	CalculationOK,
	ReinforcementSectionProblem,
}
