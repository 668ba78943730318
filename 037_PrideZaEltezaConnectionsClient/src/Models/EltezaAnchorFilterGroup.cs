/*
 * Groups anchor filters under a shared id and name, keeping them in a read-only list.
 */
using System.Collections.Generic;

namespace PrideZa.Elteza.ConnectionsClient.Models;

public sealed record EltezaAnchorFilterGroup(int Id, string Name, IReadOnlyList<EltezaAnchorFilter> Filters);
