/*
 * Builds a mapping from geometric elements back to their source physical elements. Each converted
 * pair whose source is a physical member yields a member entry. When both connection detection
 * results and a geometric model are given, connections are paired by list position, and their
 * original point ids are looked up by matching coordinates. The result is null only when
 * convertedEntities is null; otherwise both dictionaries are set, though either may be empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using ConnectedElementRole = PrideZa.DataModel.Source.Physical.Entities.ConnectedElementRole;
using PhysicalMember = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Converters.OpenModel;

using Connection = PrideZa.DataModel.Geometric.Entities.Connection;

/// <summary>
/// Provides a factory method to create a mapping between geometric elements and source physical elements
/// </summary>
public class MappingGeomToPhysicalFactory
{
	/// <summary>
	/// Method to create mapping between geometric elements and source physical elements
	/// </summary>
	/// <param name="convertedEntities">Map of geometric elements to source model entities</param>
	/// <param name="connectionMapping">Optional connection detection mapping from geometric model creation</param>
	/// <param name="geometricModel">Optional geometric model containing connections</param>
	/// <param name="connectionPointMapping">Optional mapping of original connection points</param>
	/// <returns>Mapping between geometric elements and source physical elements</returns>
	public static EntitiesMapping? Create(
		IReadOnlyDictionary<Guid, ConverterContext<Entity, Entity, Guid, object>.ConvertedPair> convertedEntities,
		ConnectionMapping? connectionMapping = null,
		GeometricModel? geometricModel = null,
		IReadOnlyList<(Point3D ConnectionPoint, int ConnectionPointId, int ConnectionPointNodeId)>? connectionPointMapping = null)
	{
		// Left null when convertedEntities is null, so the caller then receives null rather than
		// an empty mapping.
		EntitiesMapping? entitiesMapping = null;
		Dictionary<Member, MemberMappingBase> dictMemberMapping = new Dictionary<Member, MemberMappingBase>();
		Dictionary<Connection, ConnectionToConnections> dictConnectionMapping = new Dictionary<Connection, ConnectionToConnections>();

		if (convertedEntities != null)
		{
			foreach (var convertedEntitiesItem in convertedEntities)
			{
				// Entries whose source is not a physical member are skipped; a physical source
				// whose target is not a geometric member throws instead.
				if (convertedEntitiesItem.Value.Source is PhysicalMember)
				{
					Member geomM = convertedEntitiesItem.Value.Target is Member ? (Member)convertedEntitiesItem.Value.Target : throw new Exception("Invalid casting : geometric member is null");
					PhysicalMember sourceM = convertedEntitiesItem.Value.Source is PhysicalMember ? (PhysicalMember)convertedEntitiesItem.Value.Source : throw new Exception("Invalid casting : physical member is null");

					// Dictionary.Add throws ArgumentException if the same geometric member occurs
					// in two converted pairs.
					dictMemberMapping.Add(geomM, new MemberToMembers()
					{
						GeometricMember = geomM,
						PhysicalMembers = EntityList.ToEntityList(new[] { sourceM })
					});
				}
			}

			// Add connection mapping based on projected connection data
			if (connectionMapping != null && geometricModel != null)
			{
				var detectedConnections = connectionMapping.Connections;
				var geometricConnections = geometricModel.Connections;

				// Create connection mappings based on the order and projection information
				for (int i = 0; i < Math.Min(detectedConnections.Count, geometricConnections.Count); i++)
				{
					// Detected and geometric connections are matched purely by index; with 5
					// detected and 3 geometric connections only indices 0 to 2 are mapped and the
					// rest are dropped.
					var detectedConnection = detectedConnections[i];
					var geometricConnection = geometricConnections[i];

					// Fallback values used when no listed point matches: a one-based position (i =
					// 2 gives id 3) and node id 0.
					int connectionPointId = i + 1;
					int connectionPointNodeId = 0;

					// The projected point is tried first; the unprojected point is consulted only
					// if the first lookup fails and the detected connection has one.
					var connectionRef = AtPoint(connectionPointMapping, detectedConnection.ConnectionPoint) ??
						(detectedConnection.UnprojectedPoint is { } unprojectedPoint ? AtPoint(connectionPointMapping, unprojectedPoint) : null);
					if (connectionRef != null)
					{
						var connectionData = connectionRef.Value;
						connectionPointId = connectionData.ConnectionPointId;
						connectionPointNodeId = connectionData.ConnectionPointNodeId;
					}

					// Indexer assignment rather than Add, so if one geometric connection appears
					// at two indices the later entry replaces the earlier one.
					dictConnectionMapping[geometricConnection] = new ConnectionToConnections
					{
						GeometricConnection = geometricConnection,
						MemberIds = detectedConnection.ConnectedMembers.Select(m => m.Member.Id).ToList(),
						StructuralMemberIds = detectedConnection.ConnectedMembers
							.Where(m => m.IsStructural)
							.Select(m => m.Member.Id).ToList(),
						ManufacturingComponentIds = detectedConnection.ManufacturingComponents.Select(c => c.Id).ToList(),
						OriginalConnectionPointId = connectionPointId,
						OriginalConnectionPointNodeId = connectionPointNodeId
					};
				}
			}


			// The dictionary entries are copied into plain collections so they can be passed to
			// EntityDictionary.ToEntityDictionary.
			ICollection<KeyValuePair<Member, MemberMappingBase>> mmCol = new System.Collections.Generic.List<KeyValuePair<Member, MemberMappingBase>>();
			foreach (var dictMemberMappingItem in dictMemberMapping)
			{
				mmCol.Add(dictMemberMappingItem);
			}

			ICollection<KeyValuePair<Connection, ConnectionToConnections>> cmCol = new System.Collections.Generic.List<KeyValuePair<Connection, ConnectionToConnections>>();
			foreach (var dictConnectionMappingItem in dictConnectionMapping)
			{
				cmCol.Add(dictConnectionMappingItem);
			}

			entitiesMapping = new EntitiesMapping()
			{
				Members = EntityDictionary.ToEntityDictionary(mmCol),
				Connections = EntityDictionary.ToEntityDictionary(cmCol)
			};
		}

		return entitiesMapping;
	}

	/// <summary>
	/// Finds a connection point by approximate 3D coordinates.
	/// </summary>
	private static (Point3D ConnectionPoint, int ConnectionPointId, int ConnectionPointNodeId)? AtPoint(
		IReadOnlyList<(Point3D ConnectionPoint, int ConnectionPointId, int ConnectionPointNodeId)>? connectionPoints,
		Point3D point)
	{
		// A missing point list counts as no match, which makes the caller keep its default ids.
		if (connectionPoints == null)
			return null;

		foreach (var connectionPoint in connectionPoints)
		{
			// Each axis must differ by less than 0.0001 in absolute terms, so an X offset of
			// 0.00005 matches but 0.0002 does not; the first match in list order is returned.
			if (Math.Abs(connectionPoint.ConnectionPoint.X - point.X) < 0.0001 &&
				Math.Abs(connectionPoint.ConnectionPoint.Y - point.Y) < 0.0001 &&
				Math.Abs(connectionPoint.ConnectionPoint.Z - point.Z) < 0.0001)
			{
				return connectionPoint;
			}
		}

		return null;
	}
}
