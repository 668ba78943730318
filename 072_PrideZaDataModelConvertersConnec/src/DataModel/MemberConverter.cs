/*
 * Turns a connection Member into a BeamData segment command whose property bag gets one write per
 * property key. Convert starts from a copy of a shared static default command. It then writes the
 * section, mirroring, insert type, model type, force settings, optional theoretical lengths,
 * placement angles, offsets, alignment, work-plane axes and connection type, passing each enum
 * through a private switch that throws SwitchExpressionException for unlisted values. Members
 * referenced by Guid, for the force face and the related plate, become beam ids through the shared
 * memberIdMap, with 0 used when the member is null or not in the map.
 */
namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	using System;
	using System.Collections.Generic;
	using global::PrideZa.DataModel.Connection.Geometry;
	using global::PrideZa.DataModel.Converters.Connection.DataModel;
	using global::SyneLin.Connections.Data;
	using global::SyneLin.OpenModel.Geometry2D;
	using global::SyneLin.OpenModel.Geometry3D;
	using global::ConModeler.ConnectionPlugIn;

	using PlacementDefinitionType = global::SyneLin.Connections.Data.PlacementDefinitionType;

	internal class MemberConverter
	{
		/// <summary>
		/// Resolves each member's cross-section reference into the object written under the Section
		/// property.
		/// </summary>
		private readonly IDataContractCrossSectionProvider crossSectionProvider;
		/// <summary>
		/// Maps member Guids to beam ids and is only read here, so a member referenced by another
		/// must already be in it when Convert runs, or that reference is written as 0.
		/// </summary>
		private readonly IDictionary<Guid, int> memberIdMap;

		/// <summary>
		/// Shared by all instances; Convert does not write to it and works only on Defaults.Copy().
		/// </summary>
		private static readonly CommandDefaults Defaults = new CommandDefaults(() => new SegmentLibCmd(null));

		public MemberConverter(IDataContractCrossSectionProvider crossSectionProvider, IDictionary<Guid, int> memberIdMap)
		{
			this.crossSectionProvider = crossSectionProvider;
			this.memberIdMap = memberIdMap;
		}

		public global::ConModeler.ConnectionPlugIn.BeamData Convert(global::PrideZa.DataModel.Connection.Geometry.Member member, int beamId)
		{
			// Deactive is the inverse of IsActive, and a null or empty name becomes "Member " plus
			// the id, so beam 3 is named "Member 3".
			global::ConModeler.ConnectionPlugIn.BeamData beam = new global::ConModeler.ConnectionPlugIn.BeamData
			{
				Data = Defaults.Copy(),
				CommandId = global::SyneLin.Connections.ConnectionCmdTypes.CreateSegmentCommandGuid,
				Id = beamId,
				Name = string.IsNullOrEmpty(member.Name) ? $"Member {beamId}" : member.Name,
				IsBearing = member.IsBearing,
				Deactive = !member.IsActive
			};

			// Tags the property data with the same id given to the beam.
			beam.Data.SetOperationID(beamId);

			// Section
			beam.Data.WriteObject(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.Section,
				this.crossSectionProvider.GetCrossSection(member.CrossSection));
			// Mirrors
			beam.Data.WriteBool((int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.MirrorY, member.MirrorY);
			beam.Data.WriteBool((int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.MirrorZ, member.MirrorZ);
			// Location
			beam.Data.WriteEnum(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.Type,
				member.GeometricType == GeometricType.Centerline ? SegInsertPointType.CenterLine : SegInsertPointType.WorkingLine,
				global::SyneLin.WsLib.TypeValue.Local);
			// Model Type
			beam.Data.WriteEnum(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.BeamSegmentModelType,
				ConvertModelType(member.ModelType),
				global::SyneLin.WsLib.TypeValue.Local);
			// Forces
			beam.Data.WriteEnum(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ForcesIn,
				ConvertForcesIn(member.ForcesIn),
				global::SyneLin.WsLib.TypeValue.Local);
			beam.Data.WriteDouble(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ForcesPosition,
				member.ForcesPosition);
			beam.Data.WriteEnum(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ForcesOnFaceIn,
				ConvertForcesIn(member.ForcesIn),
				global::SyneLin.WsLib.TypeValue.Local);
			// With per-side positions the face position takes ForcesPositionBegin, otherwise it
			// repeats ForcesPosition; for example, with ForcesPosition 0.5 and ForcesPositionBegin
			// 0.2, 0.2 is written only when ForcesPositionPerSide is true.
			beam.Data.WriteDouble(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ForcesOnFacePosition,
				member.ForcesPositionPerSide ? member.ForcesPositionBegin : member.ForcesPosition);
			beam.Data.WriteBool(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ForcesPositionPerSide,
				member.ForcesPositionPerSide);
			// A null force face member and one missing from memberIdMap both give ActualId 0, so
			// the written data cannot tell the two cases apart.
			beam.Data.WriteObject(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ForcesFaceMemberBeam,
				new SelectOpCmdProp
				{
					ActualId = member.ForcesFaceMember != null && this.memberIdMap.TryGetValue(member.ForcesFaceMember.Id, out int forcesBeamId)
						? forcesBeamId
						: 0
				});
			// Theoretical lengths
			if (member.TheoreticalLengthY is { } theoreticalLengthY)
			{
				// Each theoretical length is written only when it has a value; when it is null
				// nothing is written and the property keeps whatever the default copy holds.
				beam.Data.WriteDouble(
					(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.TheoreticalGeomLineLenY,
					theoreticalLengthY);
			}

			if (member.TheoreticalLengthZ is { } theoreticalLengthZ)
			{
				beam.Data.WriteDouble(
					(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.TheoreticalGeomLineLenZ,
					theoreticalLengthZ);
			}

			// Placement
			beam.Data.WriteEnum(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.TypeOfPlacementDefinition,
				ConvertDefinedBy(member.DefinedBy),
				global::SyneLin.WsLib.TypeValue.Local);
			// The member's angle names differ from the keys: Direction is written as Yaw, Pitch as
			// Pitch and Rotation as Roll.
			beam.Data.WriteDouble((int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.Yaw, member.Direction);
			beam.Data.WriteDouble((int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.Pitch, member.Pitch);
			beam.Data.WriteDouble((int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.Roll, member.Rotation);
			// Offset
			beam.Data.WriteDouble((int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.YOffset, member.Offset.X);
			// The Offset vector is spread over three keys: X was written as YOffset above, Y goes
			// to ZTopOffset and Z to ZBottomOffset.
			beam.Data.WriteDouble((int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ZTopOffset, member.Offset.Y);
			beam.Data.WriteDouble((int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ZBottomOffset, member.Offset.Z);
			// Alignment
			beam.Data.WriteEnum(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.Alignment,
				member.Align == MemberAlignment.None ? global::SyneLin.Connections.Data.AlignmentType.YAxisLocal : global::SyneLin.Connections.Data.AlignmentType.AlignedWith,
				global::SyneLin.WsLib.TypeValue.Local);
			// Any alignment other than None writes AlignedWith, but plate references are written
			// only for OnPlate; other alignments leave them at their defaults.
			if (member.Align == MemberAlignment.OnPlate)
			{
				if (member.AlignedPlate is { } alignedPlate)
				{
					// The aligned plate id is built from this beam's own beamId, not from
					// memberIdMap, plus the plate index.
					beam.Data.WriteObject(
						(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.AlignedPlateBeam,
						new PlateWithSideCmdProp
						{
							ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(beamId, alignedPlate.PlateIndex),
							PlateSide = ConvertPlateSide(alignedPlate.Side)
						});
				}

				if (member.RelatedPlate is { } relativePlate)
				{
					// The related plate's member is looked up in memberIdMap; a null or unmapped
					// member gives beam id 0 inside the composite id.
					int relatedBeamId = relativePlate.Member != null && this.memberIdMap.TryGetValue(relativePlate.Member.Id, out int mappedId) ? mappedId : 0;
					beam.Data.WriteObject(
						(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.RelatedPlateBeam,
						new PlateWithSideCmdProp
						{
							ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(relatedBeamId, relativePlate.PlateIndex),
							PlateSide = ConvertPlateSide(relativePlate.Side)
						});
				}
			}

			// Work planes
			beam.Data.WriteObject(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.AxisX,
				ConvertVector(member.AxisX));
			beam.Data.WriteObject(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.AxisY,
				ConvertVector(member.AxisY));
			beam.Data.WriteObject(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.AxisZ,
				ConvertVector(member.AxisZ));
			// Written last; an unlisted ConnectedBy value throws here, after every earlier
			// property was already written to beam.Data, and no beam is returned.
			beam.Data.WriteEnum(
				(int)global::ConModeler.ConnectionPlugIn.SegmentLibCmd.PropertyType.ConnectedBy,
				this.ConvertConnectedBy(member.ConnectedBy),
				global::SyneLin.WsLib.TypeValue.Local);


			return beam;
		}

		/// <summary>
		/// Each ConnectedBy value maps to the insert point type of the same name. In the location mapping,
		/// only Centerline gives CenterLine and every other type gives WorkingLine.
		/// </summary>
		private global::ConModeler.ConnectionPlugIn.SegInsertPointType ConvertConnectedBy(ConnectedBy connectedBy) => connectedBy switch
		{
			ConnectedBy.Begin => SegInsertPointType.Begin,
			ConnectedBy.End => SegInsertPointType.End,
			ConnectedBy.WorkingLine => SegInsertPointType.WorkingLine,
			ConnectedBy.Weld => SegInsertPointType.Weld,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectedBy))
		};

		/// <summary>
		/// Copies X, Y and Z unchanged into a Point3D, the form in which the axis properties are
		/// written.
		/// </summary>
		private static global::SyneLin.OpenModel.Geometry3D.Point3D ConvertVector(global::PrideZa.DataModel.Common.Geometry3D.Vector3D vector)
		{
			return new global::SyneLin.OpenModel.Geometry3D.Point3D
			{
				X = vector.X,
				Y = vector.Y,
				Z = vector.Z
			};
		}

		/// <summary>
		/// Names do not line up one to one: BarMassNode becomes TrussElement and BarRigid becomes
		/// FlexibilityReduction; any other value throws.
		/// </summary>
		private static global::ConModeler.ConnectionPlugIn.BeamSegmentModelType ConvertModelType(MemberModelType modelType) => modelType switch
		{
			MemberModelType.BarMassNode => BeamSegmentModelType.TrussElement,
			MemberModelType.BarNode => BeamSegmentModelType.NormalElement,
			MemberModelType.BarBuckling => BeamSegmentModelType.NormalBuckling,
			MemberModelType.BarRigid => BeamSegmentModelType.FlexibilityReduction,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(modelType))
		};

		/// <summary>
		/// Used for both the ForcesIn and ForcesOnFaceIn properties; Start maps to Begin and
		/// Standard to ByConfiguration.
		/// </summary>
		private static global::SyneLin.Connections.Data.ForcesIn ConvertForcesIn(MemberForcesIn forcesIn) => forcesIn switch
		{
			MemberForcesIn.End => ForcesIn.End,
			MemberForcesIn.Start => ForcesIn.Begin,
			MemberForcesIn.Standard => ForcesIn.ByConfiguration,
			MemberForcesIn.Bolt => ForcesIn.Bolt,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(forcesIn))
		};

		/// <summary>
		/// ByAngle maps to By2Angles, ByStartOffset to ByBeginOffset and ByEndOffset to
		/// ByEndOffset; unlisted values throw.
		/// </summary>
		private static PlacementDefinitionType ConvertDefinedBy(MemberDefinitionType memberDefinitionType) => memberDefinitionType switch
		{
			MemberDefinitionType.ByAngle => PlacementDefinitionType.By2Angles,
			MemberDefinitionType.ByStartOffset => PlacementDefinitionType.ByBeginOffset,
			MemberDefinitionType.ByEndOffset => PlacementDefinitionType.ByEndOffset,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(memberDefinitionType))
		};

		/// <summary>
		/// Maps the four plate sides to codes of the same name, and serves both the aligned and the
		/// related plate.
		/// </summary>
		private static global::SyneLin.Connections.Data.PlateSideCode ConvertPlateSide(PlateSide plateSide) => plateSide switch
		{
			PlateSide.Start => PlateSideCode.Start,
			PlateSide.Top => PlateSideCode.Top,
			PlateSide.Bottom => PlateSideCode.Bottom,
			PlateSide.End => PlateSideCode.End,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(plateSide))
		};
	}
}
