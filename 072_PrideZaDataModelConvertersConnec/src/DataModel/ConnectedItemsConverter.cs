/*
 * Writes a list of connected targets into editor data: first the item count, then one composite
 * target per item, in list order. The count goes in slot 1, so an empty list writes only 0.
 */
namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    using System;
    using System.Collections.Generic;
    using ConModeler.ConnectionPlugIn;
    using PrideZa.DataModel.Collections;
    using PrideZa.DataModel.Connection.Targets;

    /// <summary>
    /// Shared logic for writing connected items lists into library data.
    /// </summary>
    internal static class ConnectedItemsConverter
    {
        /// <summary>
        /// Writes the count of connected items and a composite target per item into the library data.
        /// </summary>
        /// <param name="connectedItems">List of connected targets.</param>
        /// <param name="libData">Library data to write into.</param>
        /// <param name="memberIdMap">Member GUID to integer ID map.</param>
        /// <param name="workPlaneIdMap">Work plane GUID to integer ID map.</param>
        /// <param name="operationIdMap">Operation GUID to integer ID map.</param>
        public static void ConvertToLibData(
            EntityList<TargetBase> connectedItems,
            SyneLin.WsLib.LibItemData libData,
            IDictionary<Guid, int> memberIdMap,
            IDictionary<Guid, int> workPlaneIdMap,
            IDictionary<Guid, int> operationIdMap)
        {
            libData.WriteInt(1, connectedItems.Count);

            for (int i = 0; i < connectedItems.Count; i++)
            {
                // Items take consecutive slots starting at 800, so three items land in 800, 801
                // and 802. Reordering the list changes which slot each target gets.
                int id = 800 + i;
                TargetBase target = connectedItems[i];
                libData.WriteObject(id, OperationTargetHelper.ToComposite(target, memberIdMap, workPlaneIdMap, operationIdMap));
            }
        }
    }
}
