/*
 * Turns a bolt grid's reference to a connected part into a domain entity by importing it through
 * the converter context. A reference that carries no element is resolved in the source OpenModel,
 * first by finding the connection whose point Id equals cp.Id, then by finding a beam or plate
 * with the reference Id. Beams are imported as Member from the model's Member1D list, passing the
 * BeamData along; added beams use their AddedMember's Id and other beams their own Id. Plates are
 * imported directly. Every failed lookup ends in an exception that names the reference and
 * connection point ids.
 */
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// Converts a connected part (ReferenceElement in the connection) to domain type (e.g., Plate or Member).
/// Supports BeamData (including added members) and PlateData. Used by BoltGridConverter for the parts
/// a bolt grid connects.
/// </summary>
public class ConnectedPartConverter
{
	/// <summary>
	/// Converts the connected part. When referenceElement.Element is null (e.g. only Ref is populated by the model trimmer),
	/// resolves the element from the context's source model by a reference Id.
	/// </summary>
	public Entity Convert(IConverterContext<OpenElementId, Entity> ctx, ReferenceElement referenceElement, ConnectionPoint cp)
	{
		if (ctx == null)
		{
			throw new ArgumentNullException(nameof(ctx));
		}

		if (referenceElement == null)
		{
			throw new ArgumentNullException(nameof(referenceElement));
		}

		if (cp == null)
		{
			throw new ArgumentNullException(nameof(cp));
		}

		// The lookup runs only when Element is null; a null result from it becomes an
		// InvalidOperationException in ConvertElement.
		var connectedElement = referenceElement.Element ?? ResolveElementFromOpenModel(ctx, referenceElement, cp);
		return ConvertElement(ctx, connectedElement, cp, referenceElement);
	}

	/// <summary>
	/// Resolves the connected element from the context's source model using the reference element Id.
	/// Used when the model trimmer leaves ReferenceElement.Element null and only populates Ref.
	/// </summary>
	private OpenElementId? ResolveElementFromOpenModel(IConverterContext<OpenElementId, Entity> ctx, ReferenceElement referenceElement, ConnectionPoint cp)
	{
		// A source model that is not an OpenModel leaves the part unresolved, which ConvertElement
		// turns into an exception.
		if (ctx.GetSourceModel() is not SyneLin.OpenModel.OpenModel openModel)
		{
			return null;
		}

		if (openModel.Connections == null || openModel.Connections.Count == 0)
		{
			return null;
		}

		// The first connection whose point Id matches is used; null connections, or connections
		// without a point, are skipped.
		var connectionData = openModel.Connections.Find(c => c?.ConnectionPoint?.Id == cp.Id);
		if (connectionData == null)
		{
			return null;
		}

		var fromConnectionData = FindInConnection(connectionData, referenceElement);
		return fromConnectionData;
	}

	/// <summary>
	/// Finds a connected element in connectionData by reference Id, using the reference's TypeName to decide
	/// whether to search Beams or Plates first. Shared with ComponentIdentity's bolt grid key.
	/// </summary>
	internal static OpenElementId? FindInConnection(ConnectionData connectionData, ReferenceElement referenceElement)
	{
		int id = referenceElement.Id;
		var typeName = referenceElement.TypeName;
		// TypeName only chooses which list is searched first, by a case-sensitive substring test;
		// with "Plate" in it and Id 3, plate 3 is returned even when beam 3 also exists.
		if (typeName != null && typeName.Contains("Plate"))
		{
			var plate = connectionData.Plates?.Find(p => p != null && p.Id == id);
			if (plate != null)
			{
				return plate;
			}
		}
		else if (typeName != null && typeName.Contains("Beam"))
		{
			var beam = connectionData.Beams?.Find(b => b != null && b.Id == id);
			if (beam != null)
			{
				return beam;
			}
		}

		// Reached when TypeName is null, names neither kind, or its list had no match; Beams are
		// searched before Plates, so a reference marked as a plate can return a beam with the same
		// Id.
		var beamAny = connectionData.Beams?.Find(b => b != null && b.Id == id);
		if (beamAny != null)
		{
			return beamAny;
		}

		var plateAny = connectionData.Plates?.Find(p => p != null && p.Id == id);
		if (plateAny != null)
		{
			return plateAny;
		}

		// Neither list has the Id, or both lists are null.
		return null;
	}

	private Entity ConvertElement(IConverterContext<OpenElementId, Entity> ctx, OpenElementId? connectedElement, ConnectionPoint cp, ReferenceElement sourceRef)
	{
		if (connectedElement is BeamData beam)
		{
			if (beam.IsAdded)
			{
				// A missing AddedMember gives a null id, which matches no Member1D and so leads to
				// the exception below.
				var addedMemberId = beam.AddedMember?.Id;
				var addedMember = ctx.GetSourceModel() is SyneLin.OpenModel.OpenModel openModel
					? openModel.Member1D.Find(m => m.Id == addedMemberId)
					: null;
				if (addedMember == null)
				{
					throw new InvalidOperationException(
						$"Cannot import added member: Member1D with Id '{addedMemberId}' not found in model. " +
						$"ReferenceElement Id '{sourceRef.Id}', ConnectionPoint Id '{cp.Id}'.");
				}

				// The BeamData goes to Import along with the Member1D.
				return ctx.Import<Member>(addedMember, beam);
			}
			else
			{
				// A beam that is not added must have a Member1D with the beam's own Id.
				var member = ctx.GetSourceModel() is SyneLin.OpenModel.OpenModel openModel
					? openModel.Member1D.Find(m => m.Id == beam.Id)
					: null;
				if (member == null)
				{
					throw new InvalidOperationException(
						$"Cannot import connected member: Member1D with Id '{beam.Id}' not found in model. " +
						$"ReferenceElement Id '{sourceRef.Id}', ConnectionPoint Id '{cp.Id}'.");
				}

				return ctx.Import<Member>(member, beam);
			}
		}
		else if (connectedElement is PlateData plate)
		{
			// Plates are imported without extra data.
			return ctx.Import<Plate>(plate);
		}
		else if (connectedElement == null)
		{
			// Neither Element nor the lookup produced a part.
			throw new InvalidOperationException(
				$"Cannot import connected part: element could not be resolved for ReferenceElement Id '{sourceRef.Id}' " +
				$"in connection point Id '{cp.Id}'. Ensure the element exists in the OpenModel connection data.");
		}
		else
		{
			throw new NotSupportedException(
				$"Connected part type '{connectedElement.GetType().FullName}' is not supported in ConnectedPartConverter. " +
				$"ReferenceElement Id '{sourceRef.Id}', ConnectionPoint Id '{cp.Id}'.");
		}
	}
}
