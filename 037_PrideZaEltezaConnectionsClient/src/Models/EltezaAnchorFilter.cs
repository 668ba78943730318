/*
 * Holds one anchor filter as an immutable pair of integer id and name.
 */
namespace PrideZa.Elteza.ConnectionsClient.Models;

public sealed record EltezaAnchorFilter(int Id, string Name);
