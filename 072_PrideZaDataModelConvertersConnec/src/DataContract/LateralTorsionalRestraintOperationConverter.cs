/*
 * Converts a stored lateral-torsional restraint command. The supported plate is resolved as a
 * composite target, and the position, length, distribution and spacing are read from the lib data.
 * Torsional and lateral restraint settings are read with the same stiffness-type mapping. Both
 * enum mappings throw on values they do not list.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	/// <summary>
	/// Converts a WASM <see cref="OpCommandData"/> whose type is
	/// <c>LateralTorsionalRestraintOperation</c> into the new
	/// <see cref="LateralTorsionalRestraintOperation"/>.
	/// </summary>
	internal class LateralTorsionalRestraintOperationConverter : IOperationConverter
	{
		private OpCommandData opCommand;
		private IDictionary<int, MemberBase> memberMap;
		private IDictionary<int, Operation> operationMap;

		public LateralTorsionalRestraintOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IDictionary<int, Operation> operationMap)
		{
			this.opCommand = opCommand;
			this.memberMap = memberMap;
			this.operationMap = operationMap;
		}

		public Operation Convert()
		{
			LibItemData libData = opCommand.Data;
			// The supported plate is resolved with a fresh, empty work-plane dictionary instead of
			// a shared one; the member and operation maps are passed as held.
			return new LateralTorsionalRestraintOperation
			{
				Name = opCommand.Name,
				IsActive = opCommand.IsActive,
				SupportedPlate = OperationTargetHelper.FromComposite(
					libData.ReadObject<SelectOpCmdWithFilterSwitchProp>((int)LTROperationProp.SupportedPlate),
					memberMap,
					new Dictionary<int, WorkPlaneOperation>(),
					operationMap),
				FullPlateLength = libData.ReadBool((int)LTROperationProp.FullPlate),
				XPosition = libData.ReadDouble((int)LTROperationProp.PositionPlateX),
				Length = libData.ReadDouble((int)LTROperationProp.Length),
				Distribution = ConvertDistribution(libData.ReadEnum<RestraintType>((int)LTROperationProp.RestraintType, TypeValue.CONST)),
				DiscreteSpacing = libData.ReadDouble((int)LTROperationProp.Spacing),
				TorsionalRestraintType = ConvertStiffnessType(libData.ReadEnum<CI.StructModel.Structure.SupportTypeInDirrection>((int)LTROperationProp.TorSupportType, TypeValue.CONST)),
				TorsionalRestraintStiffness = libData.ReadDouble((int)LTROperationProp.TorStiffness),
				LateralRestraintType = ConvertStiffnessType(libData.ReadEnum<CI.StructModel.Structure.SupportTypeInDirrection>((int)LTROperationProp.LatSupportType, TypeValue.CONST)),
				LateralRestraintStiffness = libData.ReadDouble((int)LTROperationProp.LatStiffness),
			};
		}

		/// <summary>
		/// SinglePlane maps to Single and MultiPlane maps to Discrete; any other restraint type
		/// throws.
		/// </summary>
		private static RestraintDistribution ConvertDistribution(RestraintType restraintType) => restraintType switch
		{
			RestraintType.SinglePlane => RestraintDistribution.Single,
			RestraintType.MultiPlane => RestraintDistribution.Discrete,
			_ => throw new SwitchExpressionException(nameof(restraintType)),
		};

		/// <summary>
		/// Used for both the torsional and the lateral direction: Theoretic maps to Theoretical and
		/// Steel maps to GridStiffness; any other support type throws.
		/// </summary>
		private static RestraintStiffnessType ConvertStiffnessType(CI.StructModel.Structure.SupportTypeInDirrection supportType) => supportType switch
		{
			CI.StructModel.Structure.SupportTypeInDirrection.Theoretic => RestraintStiffnessType.Theoretical,
			CI.StructModel.Structure.SupportTypeInDirrection.Steel => RestraintStiffnessType.GridStiffness,
			_ => throw new SwitchExpressionException(nameof(supportType)),
		};
	}
}
