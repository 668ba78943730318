namespace PrideZa.SolutionRepository.Models;

/// <summary>A load combination of the connection with the loads of each anchor.</summary>
public sealed record EltezaLoadCombination(string Id, string Name, IReadOnlyList<EltezaAnchorLoad> AnchorLoads);

/// <summary>The tension <see cref="N"/> and shears <see cref="Vx"/>, <see cref="Vy"/> of the anchor at one position.</summary>
public sealed record EltezaAnchorLoad(int AnchorPositionIndex, double N, double Vx, double Vy);
