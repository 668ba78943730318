namespace PrideZa.DataModel.Connection.Loading;

/// <summary>
/// Internal forces at a member end [N, Nm].
/// </summary>
public record Load : Entity
{
    public double Nx { get; init; }

    public double Vy { get; init; }

    public double Vz { get; init; }

    public double Mx { get; init; }

    public double My { get; init; }

    public double Mz { get; init; }
}
