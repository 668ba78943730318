/*
 * Collects the targets of an operation's connected items. It reads an item count, then one
 * selection per item, and turns each selection into a target with
 * OperationTargetHelper.FromComposite.
 */
using SyneLin.WsLib;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	internal static class ConnectedItemsConverter
	{
		public static EntityList<TargetBase> ConvertFromLibData(LibItemData libData, IDictionary<int, MemberBase> memberMap, IDictionary<int, WorkPlaneOperation> workPlaneMap, IDictionary<int, Operation> operationMap, bool includesConcreteBlock = false)
		{
			int count = libData.ReadInt(1);
			List<TargetBase> list = new List<TargetBase>();
			for (int i = 0; i < count; i++)
			{
				// Items are read from ids starting at 800. With includesConcreteBlock set, the last
				// item (the concrete block) comes from 899 instead; for example, a count of 3 reads 800, 801 and 899.
				int idItem = ((includesConcreteBlock && i == count - 1) ? 899 : (800 + i));
				ConModeler.ConnectionPlugIn.SelectOpCmdWithFilterSwitchProp selectOpCmdWithFilterSwitchProp = libData.ReadObject<ConModeler.ConnectionPlugIn.SelectOpCmdWithFilterSwitchProp>(idItem);
				// Missing selections, selections of part type 16 and selections that resolve to no
				// target are all skipped, so the list can be shorter than the count. A count of
				// zero or less gives an empty list.
				if (selectOpCmdWithFilterSwitchProp != null && selectOpCmdWithFilterSwitchProp.PartType != ConModeler.ConnectionPlugIn.RequiredPartType.ConcreteBlock)
				{
					TargetBase targetBase = OperationTargetHelper.FromComposite(selectOpCmdWithFilterSwitchProp, memberMap, workPlaneMap, operationMap);
					if (targetBase != null)
					{
						list.Add(targetBase);
					}
				}
			}
			return list.ToEntityList();
		}
	}
}
