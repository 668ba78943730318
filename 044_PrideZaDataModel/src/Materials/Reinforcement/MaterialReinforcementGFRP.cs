namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Glass-fibre reinforced polymer bars.
/// </summary>
public record MaterialReinforcementGFRP : MaterialReinforcement
{
    public double FFk0 { get; init; }

    public double FFk { get; init; }

    public double EpsUls { get; init; }
}
