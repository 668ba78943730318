/*
 * Sets the plate side on the two plate-with-side properties at slots 10005 and 10007 by reading
 * each object, changing it and writing it back. Slot 10005 is also pointed at a connected plate
 * when one qualifies, and slot 10004 is then marked as requiring a plate.
 */
using System.Collections.Generic;
using System.Linq;

using CommonDataModel = PrideZa.DataModel.Connection;
using CommonGeometry = PrideZa.DataModel.Connection.Geometry;
using CommonTargets = PrideZa.DataModel.Connection.Targets;
using ConModeler.ConnectionPlugIn;
using SyneLin.WsLib;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	internal static class FoundationBlockPlateConverter
	{
		public static void ConvertToLibData(
			CommonGeometry.PlateSide plateSide,
			IEnumerable<CommonTargets.TargetBase> connectedItems,
			LibItemData libData,
			IDictionary<System.Guid, int> operationIdMap)
		{
			var syneLinPlateSide = FoundationBlockConverter.ConvertPlateSide(plateSide);

			var basePlateProp = libData.ReadObject<PlateWithSideCmdProp>(10005);
			basePlateProp.PlateSide = syneLinPlateSide;

			var basePlate = FindBasePlate(connectedItems, operationIdMap);
			// With no qualifying plate, ActualId keeps whatever value was read and slot 10004 is
			// left unwritten.
			if (basePlate != null)
			{
				basePlateProp.ActualId = OperationTargetHelper.RecomposePlateId(basePlate, operationIdMap);
				libData.WriteEnum(10004, RequiredPartType.Plate, TypeValue.PlusFixedList);
			}

			libData.WriteObject(10005, basePlateProp);

			var basePlateByFoundationProp = libData.ReadObject<PlateWithSideCmdProp>(10007);
			basePlateByFoundationProp.PlateSide = syneLinPlateSide;

			libData.WriteObject(
				10007,
				basePlateByFoundationProp);
		}

		/// <summary>
		/// Returns the first plate target that either belongs to no operation or whose operation is
		/// already in the id map. Plates from unmapped operations are skipped, and null is returned
		/// when none qualify.
		/// </summary>
		private static CommonDataModel.Targets.PlateTarget? FindBasePlate(
			IEnumerable<CommonTargets.TargetBase> connectedItems,
			IDictionary<System.Guid, int> operationIdMap)
		{
			return connectedItems
				.OfType<CommonDataModel.Targets.PlateTarget>()
				.FirstOrDefault(plate => plate.Operation == null || operationIdMap.ContainsKey(plate.Operation.Id));
		}
	}
}
