/*
 * Builds the geometric-to-physical mapping from the conversion results and, when both are
 * supplied, from detected connections. Each converted pair whose source is a physical member
 * becomes a one-to-one member record keyed by its geometric target, and every other pair is
 * ignored. Detected connections are matched to the geometric model's connections purely by
 * position. When convertedEntities is null the result is null.
 */
using PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Member = PrideZa.DataModel.Geometric.Entities.Member;
using Connection = PrideZa.DataModel.Geometric.Entities.Connection;

namespace PrideZa.DataModel.Converters.StructuralModel
{
	/// <summary>
	/// Builds <see cref="EntitiesMapping"/> from converted geometric/physical member
	/// pairs and the connection detection performed during conversion.
	/// </summary>
	internal class MappingGeomToPhysicalFactory
	{
		internal static EntitiesMapping Create(IReadOnlyDictionary<Guid, ConverterContext<Entity, Entity, Guid, object>.ConvertedPair> convertedEntities, ConnectionMapping? connectionMapping, GeometricModel? geometricModel)
		{
			// Stays null when convertedEntities is null; the analytical factory then hands back
			// its given mapping unchanged.
			EntitiesMapping? mapping = null;

			if (convertedEntities != null)
			{
				var members = new Dictionary<Member, MemberMappingBase>();
				var connections = new Dictionary<Connection, ConnectionToConnections>();

				foreach (var convertedEntity in convertedEntities)
				{
					if (convertedEntity.Value.Source is Source.Physical.Entities.Member)
					{
						// A physical source whose target is not a geometric member is treated as
						// an error rather than skipped.
						var geometricMember = convertedEntity.Value.Target as Member;
						if (geometricMember == null)
						{
							throw new Exception("Invalid casting : geometric member is null");
						}

						var physicalMember = convertedEntity.Value.Source as Source.Physical.Entities.Member;
						if (physicalMember == null)
						{
							throw new Exception("Invalid casting : physical member is null");
						}

						// Add throws if two converted pairs target the same geometric member.
						members.Add(geometricMember, new MemberToMembers()
						{
							GeometricMember = geometricMember,
							PhysicalMembers = new[] { physicalMember }.ToEntityList()
						});
					}
				}

				// Detected connections are paired with the geometric model's
				// connections by index.
				if (connectionMapping != null && geometricModel != null)
				{
					var detectedConnections = connectionMapping.Connections;
					var geometricConnections = geometricModel.Connections;
					// Connections beyond the shorter list are left unmapped; for example, 5
					// detected and 3 geometric connections yield 3 entries.
					int pairCount = Math.Min(detectedConnections.Count, geometricConnections.Count);
					for (int i = 0; i < pairCount; i++)
					{
						var detected = detectedConnections[i];
						var geometricConnection = geometricConnections[i];
						// The indexer overwrites any earlier entry for the same geometric
						// connection.
						connections[geometricConnection] = new ConnectionToConnections()
						{
							GeometricConnection = geometricConnection,
							MemberIds = detected.ConnectedMembers.Select(m => m.Member.Id).ToList(),
							StructuralMemberIds = detected.ConnectedMembers.Where(m => m.Role == ConnectedElementRole.Member).Select(m => m.Member.Id).ToList(),
							ManufacturingComponentIds = detected.ManufacturingComponents.Select(c => c.Id).ToList()
						};
					}
				}

				var memberDictionary = new Dictionary<Member, MemberMappingBase>();
				foreach (var kvp in members)
				{
					memberDictionary.Add(kvp.Key, kvp.Value);
				}

				var connectionDictionary = new Dictionary<Connection, ConnectionToConnections>();
				foreach (var kvp in connections)
				{
					connectionDictionary.Add(kvp.Key, kvp.Value);
				}

				// Connections is an empty entity dictionary when no connection data was supplied.
				mapping = new EntitiesMapping()
				{
					Members = memberDictionary.ToEntityDictionary(),
					Connections = connectionDictionary.ToEntityDictionary()
				};
			}

			return mapping;
		}
	}
}
