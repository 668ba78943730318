/*
 * Defines the input and output records for a catalogue selection on one connection.
 */
using System;
using PrideZa.Elteza.ConnectionsClient;
using PrideZa.SolutionRepository.Models;

namespace PrideZa.Connections.PresentationLogic.Dto;

/// <summary>
/// Family, type and size ids may be null here, but the result record requires all three.
/// </summary>
public sealed record EltezaCatalogueRequest(Guid ConnectionId, DesignData DesignData, SelectableItem Region, bool IsRegionLocked, int? FamilyId, int? TypeId, int? SizeId);
public sealed record EltezaCatalogueResult(SelectableItem Region, int FamilyId, int TypeId, int SizeId, IEltezaDesignScope Scope);
