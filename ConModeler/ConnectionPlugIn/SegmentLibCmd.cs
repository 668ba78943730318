using SyneLin.Connections.Data;
using SyneLin.OpenModel.Geometry3D;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The command that creates a member (beam segment) of a connection: its cross-section, mirroring, how it
	/// is inserted and modelled, where its forces act, its theoretical lengths, how it is placed (direction,
	/// pitch, roll, offsets, local axes) and what it is aligned with.
	/// </summary>
	public class SegmentLibCmd : ILibCmdItem
	{
		/// <summary>The record ids of the command's parameters.</summary>
		public enum PropertyType
		{
			Section = 1,
			Yaw = 2,
			Pitch = 3,
			Roll = 4,
			ZTopOffset = 5,
			ZBottomOffset = 6,
			Type = 7,
			BeamSegmentModelType = 8,
			TheoreticalGeomLineLenY = 10,
			TheoreticalGeomLineLenZ = 11,
			MirrorY = 12,
			MirrorZ = 13,
			YOffset = 14,
			ForcesIn = 19,
			ForcesPosition = 20,
			TypeOfPlacementDefinition = 21,
			ConnectedBy = 26,
			AxisX = 27,
			AxisY = 28,
			AxisZ = 29,
			Alignment = 30,
			AlignedPlateBeam = 31,
			RelatedPlateBeam = 32,
			ForcesFaceMemberBeam = 34,
			ForcesOnFaceIn = 35,
			ForcesOnFacePosition = 36,
			ForcesPositionPerSide = 37,
		}

		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public SegmentLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// A new member: no section, not mirrored, inserted on its working line at the joint's begin, a beam in
		/// the analysis with its forces at the joint, its own axes as the local ones and aligned with nothing.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object((int)PropertyType.Section, new CssOpCmdProp())
			.Double((int)PropertyType.Yaw)
			.Double((int)PropertyType.Pitch)
			.Double((int)PropertyType.Roll)
			.Double((int)PropertyType.ZTopOffset)
			.Double((int)PropertyType.ZBottomOffset)
			.Enum((int)PropertyType.Type, SegInsertPointType.WorkingLine)
			.Enum((int)PropertyType.BeamSegmentModelType, BeamSegmentModelType.Beam)
			.Double((int)PropertyType.TheoreticalGeomLineLenY)
			.Double((int)PropertyType.TheoreticalGeomLineLenZ)
			.Bool((int)PropertyType.MirrorY)
			.Bool((int)PropertyType.MirrorZ)
			.Double((int)PropertyType.YOffset)
			.Enum((int)PropertyType.ForcesIn, ForcesIn.BeamStart)
			.Double((int)PropertyType.ForcesPosition)
			.Enum((int)PropertyType.TypeOfPlacementDefinition, PlacementDefinitionType.DirAndLength)
			.Enum((int)PropertyType.ConnectedBy, SegInsertPointType.Begin)
			.Object((int)PropertyType.AxisX, new Point3D { X = 1 })
			.Object((int)PropertyType.AxisY, new Point3D { Y = 1 })
			.Object((int)PropertyType.AxisZ, new Point3D { Z = 1 })
			.Enum((int)PropertyType.Alignment, AlignmentType.None)
			.Object((int)PropertyType.AlignedPlateBeam, new PlateWithSideCmdProp())
			.Object((int)PropertyType.RelatedPlateBeam, new PlateWithSideCmdProp())
			.Object((int)PropertyType.ForcesFaceMemberBeam, new SelectOpCmdProp())
			.Enum((int)PropertyType.ForcesOnFaceIn, ForcesIn.BeamStart)
			.Double((int)PropertyType.ForcesOnFacePosition)
			.Bool((int)PropertyType.ForcesPositionPerSide)
			.Create());
	}
}
